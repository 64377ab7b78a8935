/*
 * Builds a static table that maps each listed SkinColor value, keyed by its int value, to a solid
 * brush parsed from an ARGB hex string.
 */
using System.Collections.Generic;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Norvatec.Framework.GameObjects;

namespace DordaNix.Converters
{
    public partial class SkinColorToBrushConverter : IValueConverter
    {
        /// <summary>
        /// The table is created once, when the type is first used, and is shared by every instance.
        /// Keys are ints, so a lookup must cast the enum to int, and a SkinColor not listed has no
        /// entry. Every string starts with FF, so each brush is fully opaque. Brush.Parse runs
        /// during static initialization, so a malformed string here would make the type fail to
        /// initialize.
        /// </summary>
        private static Dictionary<int, IBrush> skinColorBrushes = new Dictionary<int, IBrush>
        {
            {(int) SkinColor.WhiteClear, Brush.Parse("#FFECEBE9")},
            {(int) SkinColor.WhiteCream, Brush.Parse("#FFFEF7E5")},
            {(int) SkinColor.WhiteMidi, Brush.Parse("#FFF3EAE5")},
            {(int) SkinColor.WhiteTanned, Brush.Parse("#FFFBFCF4")},
            {(int) SkinColor.WhiteRedhead, Brush.Parse("#FFFEF6E1")},
            {(int) SkinColor.WhiteRedpaint, Brush.Parse("#FFFFF9E1")},
            {(int) SkinColor.AsianLight, Brush.Parse("#FFF1E7C3")},
            {(int) SkinColor.AsianMidi, Brush.Parse("#FFE0D293")},
            {(int) SkinColor.AsianNice, Brush.Parse("#FFEBD69F")},
            {(int) SkinColor.AsianLiterate, Brush.Parse("#FFEBD985")},
            {(int) SkinColor.AsianGood, Brush.Parse("#FFE1C16A")},
            {(int) SkinColor.AsianTanned, Brush.Parse("#FFDEB877")},
            {(int) SkinColor.BlackBrown, Brush.Parse("#FFBC9762")},
            {(int) SkinColor.BlackLight, Brush.Parse("#FF9C6B43")},
            {(int) SkinColor.BlackMidi, Brush.Parse("#FF955442")},
            {(int) SkinColor.BlackMusk, Brush.Parse("#FF874837")},
            {(int) SkinColor.BlackClear, Brush.Parse("#FF79402F")},
            {(int) SkinColor.BlackDark, Brush.Parse("#FF733E30")},
            {(int) SkinColor.BlackFabulous, Brush.Parse("#FF6C3B2D")},
            {(int) SkinColor.BlackCoal, Brush.Parse("#FF5C2E1F")}
        };
    }
}
