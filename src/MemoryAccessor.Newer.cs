using System;
using System.Text;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// The typed reads and writes under the names the newer game objects use. Writes take the value
/// first, then the address, as the readable writes do.
/// </summary>
internal abstract partial class MemoryAccessor
{
    internal byte GetByte(Address address) => ReadByte(address);

    internal bool SetByte(byte value, Address address) => WriteByte(value, address);

    internal sbyte GetSByte(Address address) => ReadSByte(address);

    internal bool SetSByte(sbyte value, Address address) => WriteSByte(value, address);

    internal short GetShort(Address address) => ReadInt16(address);

    internal bool SetShort(short value, Address address) => WriteInt16(value, address);

    internal short GetInt16(Address address) => ReadInt16(address);

    internal bool SetInt16(short value, Address address) => WriteInt16(value, address);

    internal int GetInt(Address address) => ReadInt32(address);

    internal bool SetInt(int value, Address address) => WriteInt32(value, address);

    internal int GetInt32(Address address) => ReadInt32(address);

    internal bool SetInt32(int value, Address address) => WriteInt32(value, address);

    internal long ReadLong64(Address address) => ReadInt64(address);

    internal bool WriteLong64(long value, Address address) => WriteInt64(value, address);

    internal Address GetAddress(Address address) => ReadPointer(address);

    internal Address GetPointer(Address address) => ReadPointer(address);

    internal Address ReadPtr(Address address) => ReadPointer(address);

    internal Address gna(Address address) => ReadPointer(address);

    /// <summary>
    /// The zero-terminated text that starts at the address (not behind a pointer).
    /// </summary>
    internal string GetString(Address address) => ReadString(address, false);

    /// <summary>
    /// Reads a zero-terminated string in single-byte (UTF-8) or, when singleByte is false, UTF-16
    /// units.
    /// </summary>
    internal string ReadString(Address address, bool isPointer, bool singleByte) => singleByte ? ReadString(address, isPointer) : ReadUnicodeString(address, isPointer);

    /// <summary>
    /// Where the number of elements lies in the header of a newer array: after the pointer to its
    /// elements.
    /// </summary>
    internal int ArraySizeOffset => PointerSize;

    /// <summary>
    /// The number of elements of a newer array, stored as 32 bits.
    /// </summary>
    internal int ReadArraySize(Address address) => ReadInt32(address);

    internal short gmu(Address address) => ReadInt16(address);

    internal bool gnp(short value, Address address) => WriteInt16(value, address);

    internal long gmv(Address address) => ReadInt64(address);

    internal bool gnv(long value, Address address) => WriteInt64(value, address);

    internal bool SetPointer(Address value, Address address) => WritePointer(value, address);

    internal bool gnu(Address value, Address address) => WritePointer(value, address);

    internal Color2 GetColor(Address address) => ReadColor(address);

    internal bool SetColor(Color2 value, Address address) => WriteColor(value, address);

    internal byte[] GetBytes(Address address, int size) => ReadBytes(address, size);

    internal DateTime GetDateTime(Address address, bool isDateTime = true, IFmrteLogger logger = null) => ReadDate(address, isDateTime, logger);

    /// <summary>
    /// Stores the date as WriteDate does; the flags name the kind of field and whether its time
    /// is kept, and the game's date form holds no time.
    /// </summary>
    internal bool SetDateTime(DateTime value, Address address, bool isDateTime = true, bool keepTime = false) => WriteDate(value, address);

    internal bool WriteDate(DateTime value, Address address, bool isDateTime, bool keepTime) => WriteDate(value, address);

    /// <summary>
    /// A date stored as a 64-bit count of ticks.
    /// </summary>
    internal DateTime ReadInt64TimeTicks(Address address)
    {
        long ticks = ReadInt64(address);
        return ticks < DateTime.MinValue.Ticks || ticks > DateTime.MaxValue.Ticks ? DateTime.MinValue : new DateTime(ticks);
    }

    /// <summary>
    /// Stores the date's ticks, then reads them back and logs a warning when the game holds
    /// another count than the one written.
    /// </summary>
    internal bool WriteInt64TimeTicksAndShowWarningIfNumberOfTicksAreDifferent(DateTime value, Address address)
    {
        bool written = WriteInt64(value.Ticks, address);
        long stored = ReadInt64(address);
        if (stored != value.Ticks)
        {
            FrameworkLog.GeneralLogger.Warning("Date at " + address.ToString("X") + " holds " + stored + " ticks, not the " + value.Ticks + " written");
        }

        return written;
    }
}
