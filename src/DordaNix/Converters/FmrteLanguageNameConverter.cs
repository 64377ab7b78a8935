using Avalonia.Data.Converters;
using System;
using System.Globalization;
using System.IO;

namespace DordaNix.Converters
{
    /// <summary>
    /// A language file's name as the settings list it: "english.xml" gives "English".
    /// </summary>
    public class FmrteLanguageNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = Path.GetFileNameWithoutExtension(value as string ?? string.Empty);
            return name.Length == 0 ? name : char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
