/*
 * Wraps an ImageSharp RGBA image that can be loaded from a stream or a file, merged with another
 * image and saved as PNG. Dispose releases the wrapped image, so an instance must not be used
 * after Dispose.
 */
using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace Norvatec.Framework.Media.Imaging
{
    public partial class BitmapImage : IDisposable
    {
        private readonly Image<Rgba32> _image;

        private BitmapImage(Image<Rgba32> image)
        {
            _image = image;
        }

        public BitmapImage(Stream stream)
        {
            _image = Image.Load<Rgba32>(stream);
        }

        public BitmapImage(string filepath)
        {
            _image = Image.Load<Rgba32>(filepath);
        }

        public static BitmapImage Load(Stream stream)
        {
            return new BitmapImage(stream);
        }

        public static BitmapImage Load(string filepath)
        {
            return new BitmapImage(filepath);
        }

        public void Dispose()
        {
            _image.Dispose();
        }

        public BitmapImage MergeWith(BitmapImage otherBitmapImage, float opacity = 1)
        {
            // Centers the other image. Example: a 200x100 base and a 100x50 overlay give offsets
            // 50 and 25; if the overlay is larger in a dimension, that offset is 0.
            var x = _image.Width - otherBitmapImage._image.Width;
            var y = _image.Height - otherBitmapImage._image.Height;
            var xOffset = x > 0 ? x / 2 : 0;
            var yOffset = y > 0 ? y / 2 : 0;
            return MergeWith(otherBitmapImage, xOffset, yOffset, opacity);
        }

        public BitmapImage Save(Stream stream)
        {
            // Always encodes PNG whatever the target stream is, and returns this so calls can be
            // chained.
            _image.Save(stream, new PngEncoder());
            return this;
        }

        /// <summary>
        /// Fully transparent pixels never match.
        /// </summary>
        private static bool Predicate(Rgba32 pixel, Color2 maxColor, int rangeFactor)
        {
            if (pixel.A == Color.Transparent.ToPixel<Rgba32>().A)
            {
                return false;
            }

            // The bounds are strict, so with R=100 and rangeFactor 10 only 91 to 109 match; a
            // rangeFactor of 1 needs an exact match and 0 or less never matches.
            return pixel.R > maxColor.R - rangeFactor && pixel.R < maxColor.R + rangeFactor
                && pixel.G > maxColor.G - rangeFactor && pixel.G < maxColor.G + rangeFactor
                && pixel.B > maxColor.B - rangeFactor && pixel.B < maxColor.B + rangeFactor;
        }
    }
}
