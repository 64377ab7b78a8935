using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Norvatec.Framework.Media.Imaging
{
    public partial class BitmapImage
    {
        /// <summary>
        /// Draws the other image over this one at (x, y) into a new image of this image's size;
        /// neither source changes.
        /// </summary>
        public BitmapImage MergeWith(BitmapImage otherBitmapImage, int x, int y, float opacity = 1)
        {
            var merged = _image.Clone();
            merged.Mutate(context => context.DrawImage(otherBitmapImage._image, new Point(x, y), opacity));
            return new BitmapImage(merged);
        }
    }
}
