/*
 * Names the eight color zone modes, numbered 0 to 7 in order.
 */
namespace DordaNix.Controls
{
    public enum ColorZoneMode
    {
        Standard,
        Inverted,
        PrimaryLight,
        PrimaryMid,
        PrimaryDark,
        Accent,
        Light,
        Dark,
    }
}
