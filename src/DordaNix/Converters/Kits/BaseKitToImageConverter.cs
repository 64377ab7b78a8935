/*
 * Base for converters that render a kit image. A subclass supplies the base picture from a URI and
 * a value list whose indexes 2 to 6 hold color strings. An optional effect picture is merged on
 * top, and the result is re-encoded into an Avalonia Bitmap.
 */
using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Norvatec.Framework.Media.Imaging;

namespace DordaNix.Converters.Kits
{
    public abstract class BaseKitToImageConverter
    {
        protected const int Tolerance = 130;
        protected abstract BitmapImage GetBitmapImage(string uri, IList<object> values);

        public object GetImage(IList<object> values, string uri, string effectUri)
        {
            Bitmap bmp = null;
            using (var baseImg = GetBitmapImage(uri, values))
            {
                using (var effectImg = GetEffectBitmapImage(effectUri))
                {
                    using (var img = effectImg != null ? baseImg.MergeWith(effectImg) : baseImg)
                    {
                        using (var stream = new System.IO.MemoryStream())
                        {
                            img.Save(stream);
                            // Save leaves the stream positioned at its end, so it is rewound
                            // before Bitmap reads it.
                            stream.Seek(0, System.IO.SeekOrigin.Begin);
                            bmp = new Bitmap(stream);
                        }
                    }
                }
            }

            return bmp;
        }

        /// <summary>
        /// Values are read by fixed position and cast with as, so a non-string entry yields null.
        /// </summary>
        protected string GetForegroundColor(IList<object> values)
        {
            return values[2] as string;
        }

        protected string GetBackgroundColor(IList<object> values)
        {
            return values[3] as string;
        }

        protected string GetOutlineColor(IList<object> values)
        {
            return values[4] as string;
        }

        protected string GetNumberColor(IList<object> values)
        {
            return values[5] as string;
        }

        protected string GetNumberOutlineColor(IList<object> values)
        {
            return values[6] as string;
        }

        private BitmapImage GetEffectBitmapImage(string uri)
        {
            // A blank or whitespace URI, or any failure building the URI or loading the asset,
            // yields null, with failures logged first. GetImage then falls back to the base image
            // alone.
            if (!string.IsNullOrWhiteSpace(uri))
            {
                try
                {
                    return BitmapImage.Load(AssetLoader.Open(new Uri(uri)));
                }
                catch (Exception ex)
                {
                    FrameworkLog.GeneralLogger.Error(ex);
                }
            }
            return null;
        }
    }
}
