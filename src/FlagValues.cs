/// <summary>
/// Holds the bit flags 1, 2, 4 and 8, each a distinct bit; None is zero.
/// </summary>
internal sealed class FlagValues : ImageLayoutBase
{
    internal byte None;
    internal byte Red = 1;
    internal byte Green = 2;
    internal byte Blue = 4;
    internal byte Alpha = 8;

    public FlagValues(bool isPe64) : base(isPe64)
    {
    }
}
