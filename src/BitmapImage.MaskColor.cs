/*
 * Holds a color as four byte channels and converts it to and from hex text. FromRgb builds an
 * opaque color, FromArgb splits a packed 32-bit value into channels, and FromHexString checks a
 * "#" string and sends its packed value through FromArgb. ToHexString writes only red, green and
 * blue, so alpha is lost on a round trip.
 */
using System;
using System.Globalization;

internal partial class Color2
{
    public static readonly Color2 Black;
    public static readonly Color2 White;
    public static readonly Color2 Transparent;
    private Byte _alpha;
    private Byte _red;
    private Byte _green;
    private Byte _blue;

    public Color2()
    {
    }

    public Byte A
    {
        get => _alpha;
        set => _alpha = value;
    }

    public Byte R
    {
        get => _red;
        set => _red = value;
    }

    public Byte G
    {
        get => _green;
        set => _green = value;
    }

    public Byte B
    {
        get => _blue;
        set => _blue = value;
    }

    public string ToHexString()
    {
        return $"#{R.ToString("X2")}{G.ToString("X2")}{B.ToString("X2")}";
    }

    public static Color2 FromHexString(string hex)
    {
        return ParseHexString(hex);
    }

    public static Color2 FromRgb(Byte red, Byte green, Byte blue)
    {
        Color2 newColor = new Color2();
        newColor.A = 255;
        newColor.R = red;
        newColor.G = green;
        newColor.B = blue;

        return newColor;
    }

    public static Color2 FromArgb(UInt32 intValue)
    {
        // Masks and shifts out each byte, passing the top byte (alpha) first and the lowest byte
        // (blue) last.
        return new Color2(
            (Byte)((intValue & 0xff000000) >> 24),
            (Byte)((intValue & 0x00ff0000) >> 16),
            (Byte)((intValue & 0x0000ff00) >> 8),
            (Byte)(intValue & 0x000000ff));
    }

    private static Color2 ParseHexString(string hex)
    {
        if (hex == null)
        {
            throw new ArgumentNullException("s");
        }

        if (hex.Length == 0)
        {
            throw new FormatException();
        }

        char c = hex[0];
        if (c != '#')
        {
            throw new FormatException("Invalid color string: '" + hex + "'.");
        }

        // A seven-character "#RRGGBB" string gets alpha forced to 255, a nine-character
        // "#AARRGGBB" string keeps its own alpha, and any other length throws.
        UInt32 alphaChannel = 0;
        if (hex.Length == 7)
        {
            alphaChannel = 0xff000000;
        }
        else if (hex.Length != 9)
        {
            throw new FormatException("Invalid color string: '" + hex + "'.");
        }

        // Example: "#FF8000" parses to 0x00FF8000, and ORing in 0xFF000000 gives A=255, R=255,
        // G=128, B=0; characters that are not hex digits make UInt32.Parse throw FormatException.
        return Color2.FromArgb(UInt32.Parse(hex.Substring(1), System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture) | alphaChannel);
    }
}
