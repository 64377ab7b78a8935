/*
 * Loads a nation's flag by id from the app's embedded assets and re-encodes it as an Avalonia
 * Bitmap. ConvertBack is a pass-through.
 */
using System;
using System.Globalization;
using System.IO;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Norvatec.Framework.Media.Imaging;

namespace DordaNix.Converters
{
    partial class NationIdToFlagConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        private Bitmap GetNationFlag(int nationId)
        {
            Bitmap avaloniaFlag = null;
            try
            {
                // Each id maps to its own asset, so id 12 opens Assets/Nations/12.png inside the
                // DordaNix assembly.
                var nationFilePath = $"avares://DordaNix/Assets/Nations/{nationId}.png";
                var flag = BitmapImage.Load(AssetLoader
                    .Open(new Uri(nationFilePath)));

                using (var memory = new MemoryStream())
                {
                    flag.Save(memory);
                    // The stream is rewound after saving so that the Bitmap reads the image from
                    // its first byte.
                    memory.Seek(0, SeekOrigin.Begin);
                    avaloniaFlag = new Bitmap(memory);
                }
            }
            catch (Exception e)
            {
                // A missing asset or unreadable image is logged as a warning, and the method then
                // returns null instead of throwing.
                FrameworkLog.GeneralLogger.Warning(e);
            }

            return avaloniaFlag;
        }
    }
}
