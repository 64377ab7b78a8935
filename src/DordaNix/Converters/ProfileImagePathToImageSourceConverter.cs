using System;
using System.Globalization;
using System.IO;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;

namespace DordaNix.Converters
{
    /// <summary>
    /// The user's profile picture from its file; no picture (a blank placeholder) while there is no
    /// such file or it cannot be read.
    /// </summary>
    public class ProfileImagePathToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string path || !File.Exists(path))
            {
                return null;
            }

            try
            {
                return new Bitmap(path);
            }
            catch (Exception ex)
            {
                FrameworkLog.GeneralLogger.Error(ex);
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
