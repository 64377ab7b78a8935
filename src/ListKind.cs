/// <summary>
/// The list of the game's objects that a loader was reading when it failed.
/// </summary>
internal enum ListKind
{
    None,
    Players,
    Staff,
    Clubs,
    Teams,
    Nations,
    Competitions
}
