/// <summary>
/// Declares two integer limits and several small enumerations of tab slots, scan and match modes,
/// result codes, options and stages; ReportLevel gives some of its values a second name, so those
/// pairs compare equal.
/// </summary>
internal static class ConstantLimits
{
    internal static class ValueLimits
    {
        internal const int MaxSlots = 302;
        internal const int MaxEntries = 558;
    }
}

/// <summary>
/// The tab icons, one per kind of page; the default value is Award.
/// </summary>
internal enum SlotIndex
{
    Award = 0,
    City = 1,
    Club = 2,
    Country = 3,
    FutureTransfers = 4,
    Injury = 5,
    League = 6,
    MediaSources = 7,
    Player = 8,
    RetireDates = 9,
    SearchResults = 10,
    Settings = 11,
    Stadium = 12,
    Staff = 13,
    Weather = 14,
    Information = 15,
    About = 16,
    Competition = 17,
    MediaSource = 18,
    Nation = 19,
    Person = 20,
    PlayerStaff = 21,
    Retirements = 22,
    Shortlist = 23,
}

internal enum ScanMode2
{
    Mode0 = 0,
    Mode1 = 1,
    Mode2 = 2,
}

internal enum ReportLevel
{
    /// <summary>
    /// Success is the zero value, so a default or unset ReportLevel reads as Success rather than
    /// UnknownError.
    /// </summary>
    Success = 0,
    NonExistent = 1,
    InvalidGamerJob = 2,
    MissingStaff = 3,
    NoOptionSelected = 4,
    ActionNotAllowed = 5,
    UnknownError = 6,
    // The names the swap screen shows the results under.
    CanSwapWithDefaultCloseStaff = NonExistent,
    /// <summary>
    /// Each alias shares its number with the member it names, so Enum.GetName or ToString on such a
    /// value may return either name.
    /// </summary>
    GamerCannotProvideJob = InvalidGamerJob,
    NoPersonToSwapWithFound = MissingStaff,
    NoValueToCertainFields = NoOptionSelected,
    ValuesMustBeTheSame = ActionNotAllowed,
}

internal enum MatchMode
{
    Single = 0,
    Multiple = 1,
    Exact = 2,
}

internal enum Option
{
    Option0 = 0,
    Option1 = 1,
}

internal enum Stage2
{
    Stage0 = 0,
    Warning = 1,
    Stage22 = 2,
}
