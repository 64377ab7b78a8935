/// <summary>
/// Extension helpers wrap XOR, NOT and AND for uint, ushort and byte, plus rotations, so bit
/// operations can be chained as method calls. The ushort and byte overloads compute in a wider
/// integer type and cast back, which drops the high bits. Each rotation combines a shift by the
/// count with an opposite shift by the width minus the count. For example, 0x80000001 rotated left
/// by 1 as a uint gives 0x00000003.
/// </summary>
internal static class BitExtensions
{
    internal static uint Xor(this uint a, uint b) { return a ^ b; }

    internal static ushort Xor(this ushort a, uint b) { return (ushort) (a ^ b); }

    internal static byte Xor(this byte a, uint b) { return (byte) (a ^ b); }

    internal static uint Not(this uint a) { return ~a; }

    internal static ushort Not(this ushort a) { return (ushort) ~a; }

    internal static byte Not(this byte a) { return (byte) ~a; }

    internal static uint And(this uint a, int b) { return a & (uint) b; }

    internal static ushort And(this ushort a, int b) { return (ushort) (a & b); }

    internal static byte And(this byte a, int b) { return (byte) (a & b); }

    internal static ushort RotateLeft(this ushort a, ushort b) { return (ushort) ((a << b) | (a >> (16 - b))); }

    internal static uint RotateLeft(this uint a, int b) { return (a << b) | (a >> (32 - b)); }

    internal static uint RotateRight(this uint a, int b) { return (a >> b) | (a << (32 - b)); }

    internal static ushort RotateLeft(this ushort a, int b) { return (ushort) ((a >> b) | (a << (16 - b))); }
}
