namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A person's skin tone as the game stores it (Person.SkinColour): 0 is unknown, 1 to 20 run
    /// from the lightest tone to the darkest.
    /// </summary>
    public enum SkinColor
    {
        Unknown = 0,
        WhiteClear = 1,
        WhiteCream,
        WhiteMidi,
        WhiteTanned,
        WhiteRedhead,
        WhiteRedpaint,
        AsianLight,
        AsianMidi,
        AsianNice,
        AsianLiterate,
        AsianGood,
        AsianTanned,
        BlackBrown,
        BlackLight,
        BlackMidi,
        BlackMusk,
        BlackClear,
        BlackDark,
        BlackFabulous,
        BlackCoal
    }
}
