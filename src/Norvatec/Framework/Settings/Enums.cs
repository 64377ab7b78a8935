namespace Norvatec.Framework.Settings;

/// <summary>
/// The theme build on top of the base Avalonia Themes (Do not reference the Avalonia styles as ColorTheme, that is reserved)
/// </summary>
public enum FmrteTheme
{
    /// <summary>
    /// Values follow declaration order; add new themes at the end to keep existing numbers.
    /// </summary>
    OrangeDark,
    OrangeLight,
    PurpleDark,
    PurpleLight
}

public enum ColumnBasePageType
{
    Search,
    Clubs_Nations,
    Freezer,
    Retirements,
    FutureTransfers
}

public enum ColumnStringFormat { Auto, None, Currency }
public enum ColumnConverter
{
    None,
    Enum,
    Boolean
}
