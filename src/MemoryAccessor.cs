using System;
using System.ComponentModel;
using System.Text;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// Reads and writes the memory of one opened source (a process, a file or nothing); the
/// subclasses supply the raw reads and writes, this class the typed ones. Values are stored
/// little-endian; a pointer is PointerSize bytes wide. Every write goes through WriteMemory, so
/// the subclass's checks (the licence check of the process accessor) apply to each of them.
/// </summary>
internal abstract partial class MemoryAccessor
{
    /// <summary>Longest string, in bytes, that the string reads look at.</summary>
    internal const int MaxStringLength = 4096;

    /// <summary>Size of a 32-bit slot, the stride of the game's 32-bit pointer lists.</summary>
    internal int UINT32_SIZE => 4;

    internal GameInstall Target { get; set; }

    internal virtual byte[] ReadMemory(IntPtr stream, Address address, uint size, out int bytesRead)
    {
        return ReadMemory(address, size, out bytesRead);
    }

    internal virtual byte[] ReadMemory(Address address, uint size, out int bytesRead)
    {
        return ReadMemory(Target?.BaseAddress ?? IntPtr.Zero, address, size, out bytesRead);
    }

    internal abstract bool WriteMemory(Address address, byte[] data, uint size);

    internal abstract Win32Exception GetLastError();

    internal abstract Address Allocate(uint size);

    /// <summary>
    /// The game is a 32-bit process unless its image says otherwise (Target.Is32Bit).
    /// </summary>
    internal int PointerSize => Target == null || Target.Is32Bit ? 4 : 8;

    /// <summary>
    /// Size of the opened game's image file, or 0 when it cannot be read.
    /// </summary>
    internal long GetFileSize(GameInstall install)
    {
        try
        {
            if (string.IsNullOrEmpty(install?.FilePath) || !System.IO.File.Exists(install.FilePath))
            {
                return 0L;
            }

            return new System.IO.FileInfo(install.FilePath).Length;
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex, "Error reading the size of " + install?.FilePath);
            return 0L;
        }
    }

    // ----- raw bytes -----

    /// <summary>
    /// Always size bytes long; what could not be read stays zero.
    /// </summary>
    internal byte[] ReadBytes(Address address, uint size)
    {
        return ReadMemory(address, size, out _);
    }

    internal byte[] ReadBytes(Address address, int size)
    {
        return ReadBytes(address, (uint)size);
    }

    internal bool WriteBytes(byte[] data, Address address)
    {
        return WriteMemory(address, data, (uint)data.Length);
    }

    // ----- integers -----

    internal byte ReadByte(Address address) => ReadBytes(address, 1u)[0];

    internal sbyte ReadSByte(Address address) => (sbyte)ReadBytes(address, 1u)[0];

    internal short ReadInt16(Address address) => BitConverter.ToInt16(ReadBytes(address, 2u), 0);

    internal ushort ReadUInt16(Address address) => BitConverter.ToUInt16(ReadBytes(address, 2u), 0);

    internal int ReadInt32(Address address) => BitConverter.ToInt32(ReadBytes(address, 4u), 0);

    internal uint ReadUInt32(Address address) => BitConverter.ToUInt32(ReadBytes(address, 4u), 0);

    internal long ReadInt64(Address address) => BitConverter.ToInt64(ReadBytes(address, 8u), 0);

    internal ulong ReadUInt64(Address address) => BitConverter.ToUInt64(ReadBytes(address, 8u), 0);

    internal float ReadSingle(Address address) => BitConverter.ToSingle(ReadBytes(address, 4u), 0);

    internal double ReadDouble(Address address) => BitConverter.ToDouble(ReadBytes(address, 8u), 0);

    internal bool WriteByte(byte value, Address address) => WriteBytes(new[] { value }, address);

    internal bool WriteSByte(sbyte value, Address address) => WriteBytes(new[] { (byte)value }, address);

    internal bool WriteInt16(short value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteUInt16(ushort value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteInt32(int value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteUInt32(uint value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    /// <summary>
    /// Stores the low 32 bits of an address (a pointer of a 32-bit game).
    /// </summary>
    internal bool WriteUInt32(Address value, Address address) => WriteUInt32((uint)value.ToUInt64(), address);

    internal bool WriteInt64(long value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteUInt64(ulong value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteSingle(float value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    internal bool WriteDouble(double value, Address address) => WriteBytes(BitConverter.GetBytes(value), address);

    // ----- pointers -----

    /// <summary>
    /// The pointer stored at address, PointerSize bytes wide.
    /// </summary>
    internal Address ReadPointer(Address address)
    {
        var bytes = ReadBytes(address, PointerSize);
        return (Address)(PointerSize == 8 ? BitConverter.ToInt64(bytes, 0) : BitConverter.ToUInt32(bytes, 0));
    }

    /// <summary>
    /// Stores value as a pointer, PointerSize bytes wide.
    /// </summary>
    internal bool WritePointer(Address value, Address address)
    {
        return PointerSize == 8
            ? WriteBytes(BitConverter.GetBytes(value.ToUInt64()), address)
            : WriteBytes(BitConverter.GetBytes((uint)value.ToUInt64()), address);
    }

    // ----- lists -----

    /// <summary>
    /// A list in the game's memory is three pointers: its first element, the end of its elements
    /// and the end of its room. The count is the distance from the first to the end divided by the
    /// element size (PointerSize when none is given); an end before the first counts as empty.
    /// </summary>
    internal int ReadListCount(Address address, int? elementSize)
    {
        int size = elementSize ?? PointerSize;
        if (size <= 0)
        {
            return 0;
        }

        Address first = ReadPointer(address);
        Address end = ReadPointer(address + PointerSize);
        if (end < first)
        {
            return 0;
        }

        return (int)((end - first).ToUInt64() / (ulong)size);
    }

    /// <summary>
    /// Sets a list's count by moving its end pointer to count elements past its first element.
    /// </summary>
    internal bool WriteListCount(Address address, byte count, int? elementSize)
    {
        int size = elementSize ?? PointerSize;
        Address first = ReadPointer(address);
        return WritePointer(first + count * size, address + PointerSize);
    }

    // ----- dates -----

    /// <summary>
    /// The game's date: the day of the year (1 for 1 January; 0 counts as 1 January too) in two
    /// bytes, then the year in two bytes. isDateTime is taken for the callers that name the kind
    /// of field they read; both kinds are stored alike. An unreadable date gives DateTime.MinValue
    /// and, when a logger is given, a debug line there.
    /// </summary>
    internal DateTime ReadDate(Address address, bool isDateTime = true, IFmrteLogger logger = null)
    {
        byte[] bytes = ReadBytes(address, 4u);
        int day = BitConverter.ToInt16(bytes, 0);
        int year = BitConverter.ToInt16(bytes, 2);
        DateHelper.ComputeMonthAndDay(year, day, out int month, out int dayOfMonth, logger);
        if (month == 0)
        {
            logger?.Debug("Invalid date at " + address.ToString("X") + ": day " + day + ", year " + year);
            return DateTime.MinValue;
        }

        return new DateTime(year, month, dayOfMonth);
    }

    /// <summary>
    /// Stores the date in the form ReadDate reads: day of the year, then year.
    /// </summary>
    internal bool WriteDate(DateTime value, Address address)
    {
        byte[] bytes = new byte[4];
        BitConverter.GetBytes((short)value.DayOfYear).CopyTo(bytes, 0);
        BitConverter.GetBytes((short)value.Year).CopyTo(bytes, 2);
        return WriteBytes(bytes, address);
    }

    // ----- strings -----

    /// <summary>
    /// Reads a zero-terminated UTF-8 string. With isPointer (the default) address holds a pointer
    /// to the text and a zero pointer gives an empty string; otherwise the text starts at address.
    /// </summary>
    internal string ReadString(Address address, bool isPointer = true)
    {
        return ReadText(address, isPointer, Encoding.UTF8, 1);
    }

    /// <summary>
    /// As ReadString, for zero-terminated UTF-16 text.
    /// </summary>
    internal string ReadUnicodeString(Address address, bool isPointer = true)
    {
        return ReadText(address, isPointer, Encoding.Unicode, 2);
    }

    private string ReadText(Address address, bool isPointer, Encoding encoding, int unit)
    {
        Address start = isPointer ? ReadPointer(address) : address;
        if (start == Address.Zero)
        {
            return string.Empty;
        }

        byte[] bytes = ReadMemory(start, MaxStringLength, out int read);
        int limit = Math.Max(0, Math.Min(read, bytes.Length));
        int length = 0;
        while (length + unit <= limit)
        {
            bool terminator = true;
            for (int i = 0; i < unit; i++)
            {
                terminator &= bytes[length + i] == 0;
            }

            if (terminator)
            {
                break;
            }

            length += unit;
        }

        return encoding.GetString(bytes, 0, length);
    }

    /// <summary>
    /// Overwrites, in place, the UTF-8 text that the pointer at address points to with at most
    /// length bytes of value; nothing is written behind a zero pointer.
    /// </summary>
    internal bool WriteString(Address address, string value, int length)
    {
        Address start = ReadPointer(address);
        if (start == Address.Zero || length <= 0)
        {
            return false;
        }

        byte[] bytes = Encoding.UTF8.GetBytes(value ?? string.Empty);
        if (bytes.Length > length)
        {
            Array.Resize(ref bytes, length);
        }

        return WriteBytes(bytes, start);
    }

    /// <summary>
    /// Allocates room in the target for value as zero-terminated UTF-8 and writes it there.
    /// Returns the text's address, or Address.Zero when nothing could be allocated or written.
    /// </summary>
    internal Address AllocateString(string value)
    {
        byte[] text = Encoding.UTF8.GetBytes(value ?? string.Empty);
        byte[] bytes = new byte[text.Length + 1];
        text.CopyTo(bytes, 0);
        Address address = Allocate((uint)bytes.Length);
        if (address == Address.Zero || !WriteBytes(bytes, address))
        {
            return Address.Zero;
        }

        return address;
    }
}
