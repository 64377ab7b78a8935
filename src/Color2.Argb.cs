internal partial class Color2
{
    public Color2(byte alpha, byte red, byte green, byte blue)
    {
        _alpha = alpha;
        _red = red;
        _green = green;
        _blue = blue;
    }
}
