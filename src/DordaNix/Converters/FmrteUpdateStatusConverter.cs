using Avalonia.Data;
using Avalonia.Data.Converters;
using Fmrte.Data;

namespace DordaNix.Converters
{
    public partial class FmrteUpdateStatusConverter : IValueConverter
    {
    }
}
