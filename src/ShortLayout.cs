/// <summary>
/// Three short slots that start at -1; nothing in the class assigns them.
/// </summary>
internal sealed class ShortLayout : ImageLayoutBase
{
    public ShortLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal short ShortSlotA = -1;

    internal short ShortSlotB = -1;

    internal short ShortSlotC = -1;
}
