/// <summary>
/// A table of where a game structure's fields lie; the offsets of most tables differ between the
/// 64-bit and the 32-bit game image.
/// </summary>
internal abstract class ImageLayoutBase
{
    protected ImageLayoutBase(bool isPe64)
    {
        IsPe64 = isPe64;
    }

    internal bool IsPe64 { get; }
}
