/*
 * Declares an Avalonia multi-value converter whose image building comes from
 * BaseKitToImageConverter.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Norvatec.Framework.Media.Imaging;

namespace DordaNix.Converters.Kits
{
    public partial class FrontKitToImageConverter : BaseKitToImageConverter, IMultiValueConverter
    {
        public FrontKitToImageConverter() : base()
        {

        }
    }
}
