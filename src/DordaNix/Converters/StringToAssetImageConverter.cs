/*
 * Loads a bitmap for a relative asset path, trying a variant for the current theme first and then
 * the plain file.
 */
using Norvatec.Framework.Settings;
using System;
using System.Globalization;
using System.IO;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;

namespace DordaNix.Converters
{
	public class StringToAssetImageConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string path)
			{
				if (!String.IsNullOrWhiteSpace(path))
				{
					var directory = Path.GetDirectoryName(path);
					var fileName = Path.GetFileName(path);
					var theme = Preferences.Theme;
					// Example: for "icons/star.png" with a theme named T, the first path tried is
					// the assets folder plus "icons/T_star.png".
					var themed = theme.ToString();

					var imagePath = Path.Combine(
						Config.AssetsFolderPath,
						directory,
						themed + "_" + fileName
					);

					// With no themed file, the unprefixed file in the same folder is used, whether
					// or not it exists.
					if (!File.Exists(imagePath))
					{
						imagePath = Path.Combine(
							Config.AssetsFolderPath,
							directory,
							fileName
						);
					}

					return new Bitmap(imagePath);
				}
			}

			// Non-string and blank values give no image.
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
