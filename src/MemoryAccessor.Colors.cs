using Norvatec.Framework.IO;

internal abstract partial class MemoryAccessor
{
    /// <summary>
    /// A colour as the game stores it: red, green, blue and alpha, one byte each.
    /// </summary>
    internal Color2 ReadColor(Address address)
    {
        byte[] bytes = ReadBytes(address, 4u);
        return new Color2(bytes[3], bytes[0], bytes[1], bytes[2]);
    }

    internal bool WriteColor(Color2 value, Address address) => WriteBytes(new[] { value.R, value.G, value.B, value.A }, address);

    internal Color2 dzw(Address address) => ReadColor(address);

    internal bool eaz(Color2 value, Address address) => WriteColor(value, address);

    internal ushort dzj(Address address) => ReadUInt16(address);
}
