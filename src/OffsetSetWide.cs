/// <summary>
/// The player table's offsets of the 64-bit image, kept by a player collection beside its native
/// layout.
/// </summary>
internal sealed class OffsetSetWide : ImageLayoutBase
{
    internal OffsetSetWide(bool isPe64) : base(isPe64)
    {
    }
}
