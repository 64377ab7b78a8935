/// <summary>
/// Where the loader found the type objects of the game's records: the address (a 32-bit value)
/// that each record of one kind points to. mnh is the one type of a plain kind; the people hold
/// several: mnk agents, mnl players, mnm staff, mnn player-staff, mno gamers and mnp officials.
/// 0 while a kind is not found.
/// </summary>
internal sealed class TypeObjectIds
{
    internal int mnh;
    internal int mnk;
    internal int mnl;
    internal int mnm;
    internal int mnn;
    internal int mno;
    internal int mnp;
}
