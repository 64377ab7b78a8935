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
        Country,
        FutureTransfers,
        Information,
        Injury,
        League,
        Magnify,
        MediaSources,
        Player,
        RetireDates,
        SearchResults,
        Settings,
        Snowflake,
        Stadium,
        Staff,
        Weather,
    }
}
