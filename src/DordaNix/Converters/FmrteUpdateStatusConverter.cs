using Avalonia.Data;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
    public partial class FmrteUpdateStatusConverter : IValueConverter
    {
    }
}
