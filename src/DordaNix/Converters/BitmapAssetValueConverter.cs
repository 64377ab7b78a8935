using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using System;
using System.Globalization;
using System.Reflection;

namespace DordaNix.Converters {
    public class BitmapAssetValueConverter : IValueConverter {
        public static BitmapAssetValueConverter Instance = new BitmapAssetValueConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is null) return null;

            if (value is string rawUri && targetType.IsAssignableFrom(typeof(Bitmap))) {
                Uri uri;

                // Allow for assembly overrides
                if (rawUri.StartsWith("avares://")) {
                    uri = new Uri(rawUri);
                } else {
                    var assemblyName = Assembly.GetEntryAssembly().GetName().Name;
                    uri = new Uri($"avares://{assemblyName}{rawUri}");
                }

                return new Bitmap(AssetLoader.Open(uri));
            }

            // Non-string values, or a target that cannot take a Bitmap, throw instead of returning
            // null.
            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
