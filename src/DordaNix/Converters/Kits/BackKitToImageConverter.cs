using Avalonia.Data.Converters;

namespace DordaNix.Converters.Kits
{
    public partial class BackKitToImageConverter : BaseKitToImageConverter, IMultiValueConverter
    {
    }
}
