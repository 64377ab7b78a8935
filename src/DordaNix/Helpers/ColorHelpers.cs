using System.Text.RegularExpressions;
using Avalonia.Media;

namespace DordaNix.Helpers
{
    /// <summary>
    /// Colour conversions for the colour picker: hex text, and hue (0 to 360) with saturation, value
    /// and alpha (0 to 1).
    /// </summary>
    internal static class ColorHelpers
    {
        private static readonly Regex HexColor = new Regex("^#([0-9a-fA-F]{6}|[0-9a-fA-F]{8})$");

        /// <summary>
        /// '#' and six digits (RRGGBB) or eight (AARRGGBB).
        /// </summary>
        public static bool IsValidHexColor(string text) => text != null && HexColor.IsMatch(text);

        public static Color FromHexColor(string text) => Color.Parse(text);

        /// <summary>
        /// Always hex text (#AARRGGBB), never a colour name.
        /// </summary>
        public static string ToHexColor(Color color) => $"#{color.ToUInt32():X8}";

        public static void FromColor(Color color, out double hue, out double saturation, out double value, out double alpha)
        {
            var hsv = color.ToHsv();
            hue = hsv.H;
            saturation = hsv.S;
            value = hsv.V;
            alpha = hsv.A;
        }

        public static Color FromHSVA(double hue, double saturation, double value, double alpha)
            => new HsvColor(alpha, hue, saturation, value).ToRgb();
    }
}
