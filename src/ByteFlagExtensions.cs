/// <summary>
/// Tests, sets and clears bit flags in a byte; HasByteFlag needs every bit of the flag set, so a
/// zero flag always matches.
/// </summary>
internal static class ByteFlagExtensions
{
    public static bool HasByteFlag(this byte bits, byte flag)
    {
        return ((bits & flag) == flag);
    }
    public static byte AddByteFlag(this byte bits, byte flag)
    {
        return (byte)(bits | flag);
    }
    public static byte RemoveByteFlag(this byte bits, byte flag)
    {
        return (byte)(bits & ~flag);
    }
}
