/*
 * Formats the bound value with a format string passed as the converter parameter.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
	public class StringFormatConverter : IValueConverter
	{
		public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter != null)
			{
				if (parameter is string newParameter)
				{
					if (!String.IsNullOrWhiteSpace(newParameter))
					{
						// Example: the parameter "{0:N2}" with 3.5 gives "3.50" under a culture
						// that uses a dot as its decimal separator.
						return String.Format(culture, newParameter, value);
					}
				}
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Every value converted back gives zero.
			return decimal.Zero;
		}
	}
}
