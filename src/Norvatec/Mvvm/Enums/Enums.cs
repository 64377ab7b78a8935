/*
 * Highlight status levels for attributes and the icon kinds a tab can show.
 */
namespace Norvatec.Mvvm.Enums
{
    public enum HighlightableAttributeStatus
    {
        None,
        Preferable,
        Key,
        /// <summary>
        /// Shares Preferable's value, so both names compare equal and ToString may return either
        /// name.
        /// </summary>
        Highlighted = Preferable
    }

    enum TabIcon
    {
        None,
        Player,
        RetireDates,
        FutureTransfers,
        Settings,
        SearchResults,
        Club,
        Staff,
        Country,
        City,
        Stadium,
        League,
        Injury,
        Weather,
        Award,
        MediaSources,
        Official,
        About
    }
}
