namespace DordaNix.Controls
{
    /// <summary>
    /// The icons a <see cref="PackIcon"/> and the tabs can show; each has a geometry resource named
    /// "PackIconKind.&lt;kind&gt;" (blank placeholders in DordaNix/Resources/PackIconGeometries.axaml).
    /// </summary>
    public enum PackIconKind
    {
        None = 0,
        Award,
        ChevronLeft,
        ChevronRight,
        City,
        Club,
        ContentCopy,
        Country,
        FmrteIconNumeric12BoxMultiple,
        FmrteIconNumeric14BoxMultiple,
        FmrteIconNumeric20BoxMultiple,
        FutureTransfers,
        Information,
        Injury,
        League,
        Login,
        Magnify,
        MediaSources,
        Numeric10BoxMultiple,
        Numeric1BoxMultiple,
        Numeric5BoxMultiple,
        Player,
        RetireDates,
        SearchResults,
        Settings,
        Snowflake,
        SnowflakeOff,
        Stadium,
        Staff,
        SwapVertical,
        Undo,
        Weather,
    }
}
