/// <summary>
/// Two short slots set to 4 and 136 by SetShortPairValues and back to -1 by ClearShortPairValues,
/// ignoring IsPe64; the class is not sealed.
/// </summary>
internal class ShortPairLayout : ImageLayoutBase
{
    public ShortPairLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal short PairSlotA = -1;

    internal short PairSlotB = -1;

    internal void SetShortPairValues()
    {
        this.PairSlotA = 4;
        this.PairSlotB = 136;
    }

    internal void ClearShortPairValues()
    {
        this.PairSlotA = -1;
        this.PairSlotB = -1;
    }
}
