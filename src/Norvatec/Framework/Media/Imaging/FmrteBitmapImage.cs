/*
 * Holds one RGBA image that is loaded from a stream or a file path, recolors it in place, blends
 * it with another image and saves it as PNG. The recolor methods match each pixel's RGB against
 * target colors within a tolerance and return the same object, so calls can be chained. MergeWith
 * returns a new wrapper, and each wrapper frees its pixel buffer when disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Processing.Processors.Transforms;
using SixLabors.ImageSharp.Formats.Bmp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using Norvatec.Framework.IO;
using SixLabors.ImageSharp.Formats.Webp;

namespace Norvatec.Framework.Media.Imaging
{
    public class FmrteBitmapImage : IDisposable
    {
        /// <summary>
        /// Owned by this wrapper and released in Dispose.
        /// </summary>
        private readonly Image<Rgba32> _image;

        /// <summary>
        /// Takes ownership of an image that is already built, with no reload, and is used for
        /// MergeWith results.
        /// </summary>
        private FmrteBitmapImage(Image<Rgba32> image)
        {
            _image = image;
        }

        public FmrteBitmapImage(Stream stream)
        {
            _image = Image.Load<Rgba32>(stream);
        }

        public FmrteBitmapImage(string filepath)
        {
            _image = Image.Load<Rgba32>(filepath);
        }

        public static FmrteBitmapImage Load(Stream stream)
        {
            return new FmrteBitmapImage(stream);
        }
        
        public static FmrteBitmapImage Load(string filepath)
        {
            return new FmrteBitmapImage(filepath);
        }

        public void Dispose()
        {
            _image.Dispose();
        }

        /// <summary>
        /// For each pixel, only the first pair whose Original matches applies, even when later
        /// pairs would also match. Replacements are fully opaque unless keepAlpha copies the
        /// pixel's own alpha. Pixels are changed in place.
        /// </summary>
        internal FmrteBitmapImage SetColorWithMatch(int maxLightness, bool keepAlpha, params (Color Original, Color NewColor)[] colors)
        {
            // Each replacement color is converted once, and a repeated NewColor is skipped so that
            // Add does not throw.
            var colorDictionary = new Dictionary<Color, Rgba32>();

            for (int i = 0; i < colors.Length; i++)
            {
                var newColor = colors[i].NewColor;

                if (!colorDictionary.ContainsKey(newColor))
                {
                    colorDictionary.Add(newColor, new Rgba32(newColor.R, newColor.G, newColor.B));
                }
            }

            for (int x = 0; x < _image.Width; x++)
            {
                for (int y = 0; y < _image.Height; y++)
                {
                    var color = _image[x, y];

                    var isMatchFound = false;
                    for (int i = 0; i < colors.Length; i++)
                    {
                        var item = colors[i];

                        // If pairs 0 and 1 both match a pixel, only pair 0's color is written,
                        // because the flag blocks every later pair.
                        if (!isMatchFound && GetColorWithMatch(color, item.Original, maxLightness))
                        {
                            var colorToUse = colorDictionary[item.NewColor];

                            if (keepAlpha) 
                            {
                                // Rgba32 is a struct, so this changes only the local copy and
                                // leaves the cached dictionary entry as it was.
                                colorToUse.A = _image[x, y].A;
                            }

                            _image[x, y] = colorToUse;

                            isMatchFound = true;
                        }
                    }
                }
            }

            return this;
        }

        /// <summary>
        /// Centers the other image on this one. A 100-wide base and a 60-wide overlay give x = 40 /
        /// 2 = 20. If the overlay is as wide or wider, x stays 0, and height works the same way.
        /// </summary>
        public FmrteBitmapImage MergeWith(FmrteBitmapImage otherBitmapImage, float opacity = 1f)
        {
            var x = (_image.Width - otherBitmapImage._image.Width);
            var y = (_image.Height - otherBitmapImage._image.Height);

            int xNewValue = x > 0 ? x / 2 : 0;
            int yNewValue = y > 0 ? y / 2 : 0;

            return MergeWith(otherBitmapImage, xNewValue, yNewValue, opacity);
        }

        public FmrteBitmapImage MergeWith(FmrteBitmapImage otherBitmapImage, int x, int y, float opacity = 1f)
        {
            // The result has this image's size, and neither input is modified. The caller owns the
            // returned wrapper and must dispose it.
            var image = new Image<Rgba32>(_image.Width, _image.Height);

            // This image is drawn first at full opacity, so the other image is layered on top of
            // it at the given opacity.
            image.Mutate(context => context
                .DrawImage(_image, new Point(0,0), 1f)
                .DrawImage(otherBitmapImage._image, new Point(x, y), opacity));

            return new FmrteBitmapImage(image);
        }

        /// <summary>
        /// Single-pair form with a default tolerance of 20. The three-byte Rgba32 constructor makes
        /// the replacement fully opaque.
        /// </summary>
        internal FmrteBitmapImage SetColorWithMatch(Color original, Color newColor, int maxLightness = 20)
        {
            var alpha = new Rgba32(newColor.R, newColor.G, newColor.B);

            for (int x = 0; x < _image.Width; x++)
            {
                for (int y = 0; y < _image.Height; y++)
                {
                    if (GetColorWithMatch(_image[x, y], original, maxLightness))
                    {
                        _image[x, y] = alpha;
                    }
                }
            }

            return this;
        }

        public FmrteBitmapImage Save(Stream stream)
        {
            // Always writes PNG, whatever format the image was loaded from.
            _image.Save(stream, new PngEncoder());

            return this;
        }

        /// <summary>
        /// Bounds are strict on every channel. With original R 100 and tolerance 20, only R values
        /// 81 to 119 match. A tolerance of 0 matches nothing.
        /// </summary>
        private static bool GetColorWithMatch(Rgba32 color, Color original, int maxLightness)
        {
            // Fully transparent pixels (alpha 0) never match.
            if (color.A == SixLabors.ImageSharp.Color.Transparent.ToPixel<Rgba32>().A)
            {
                return false;
            }
                
            if (color.R > (original.R - maxLightness) && color.R < (original.R + maxLightness))
            {
                if (color.G > (original.G - maxLightness) && color.G < (original.G + maxLightness))
                {
                    if (color.B > (original.B - maxLightness) && color.B < (original.B + maxLightness))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
