using System;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// The other names under which callers use the typed reads and writes of MemoryAccessor: the
/// short names of the obfuscated callers and the names of other generations of the code. Each one
/// only forwards to the readable member it stands for.
/// </summary>
internal abstract partial class MemoryAccessor
{
    /// <summary>The base of the game's image, to which static addresses are relative.</summary>
    internal sealed class ImageLayout
    {
        internal ImageLayout(Address baseAddress)
        {
            BaseAddress = baseAddress;
        }

        internal Address BaseAddress { get; }
    }

    internal GameInstall lwy => Target;

    internal GameInstall Platform => Target;

    internal GameInstall Header => Target;

    internal ImageLayout Layout => new ImageLayout(Target.ModuleBase);

    internal int lwz => PointerSize;

    // ----- reads -----

    internal byte dzh(Address address) => ReadByte(address);

    internal byte ReadUInt8(Address address) => ReadByte(address);

    internal byte ReadUI8(Address address) => ReadByte(address);

    internal sbyte dzn(Address address) => ReadSByte(address);

    internal sbyte ReadInt8(Address address) => ReadSByte(address);

    internal sbyte ReadI8(Address address) => ReadSByte(address);

    internal short dzk(Address address) => ReadInt16(address);

    internal short ReadShort(Address address) => ReadInt16(address);

    internal short ReadI16(Address address) => ReadInt16(address);

    internal int dzl(Address address) => ReadInt32(address);

    internal int ReadInt(Address address) => ReadInt32(address);

    internal int ReadInteger(Address address) => ReadInt32(address);

    internal uint dzp(Address address) => ReadUInt32(address);

    internal uint ReadUI32(Address address) => ReadUInt32(address);

    internal long dzr(Address address) => ReadInt64(address);

    internal ulong dzs(Address address) => ReadUInt64(address);

    internal float dzq(Address address) => ReadSingle(address);

    internal float ReadFloat(Address address) => ReadSingle(address);

    internal Address dzm(Address address) => ReadPointer(address);

    internal Address ReadAddress(Address address) => ReadPointer(address);

    internal Address ReadPointerAddress(Address address) => ReadPointer(address);

    internal Address ReadPointerArray(Address address) => ReadPointer(address);

    internal Address GetPointsTo(Address address) => ReadPointer(address);

    internal byte[] ReadDefaultBytes(Address address, uint size) => ReadBytes(address, size);

    internal DateTime dzi(Address address, bool isDateTime = true, IFmrteLogger logger = null) => ReadDate(address, isDateTime, logger);

    internal DateTime ReadDateTime(Address address, bool isDateTime = true, IFmrteLogger logger = null) => ReadDate(address, isDateTime, logger);

    internal DateTime ReadDateTimeFromStruct(Address address, bool isDateTime) => ReadDate(address, isDateTime);

    internal string dzt(Address address, bool isPointer = true) => ReadString(address, isPointer);

    internal string ReadStr(Address address, bool isPointer = true) => ReadString(address, isPointer);

    internal string ReadStringZero(Address address, bool isPointer = true) => ReadString(address, isPointer);

    internal string ReadUtf8String(Address address, bool isPointer = true) => ReadString(address, isPointer);

    internal int dzy(Address address, int? elementSize) => ReadListCount(address, elementSize);

    internal int ReadCount(Address address, int? elementSize) => ReadListCount(address, elementSize);

    internal int GetListCount(Address address, int? elementSize) => ReadListCount(address, elementSize);

    internal int ReadUInt8Value(Address address, int? elementSize) => ReadListCount(address, elementSize);

    // ----- writes -----

    internal bool eai(byte value, Address address) => WriteByte(value, address);

    internal bool WriteUInt8(byte value, Address address) => WriteByte(value, address);

    internal bool WriteUI8(byte value, Address address) => WriteByte(value, address);

    internal bool eay(sbyte value, Address address) => WriteSByte(value, address);

    internal bool WriteInt8(sbyte value, Address address) => WriteSByte(value, address);

    internal bool WriteI8(sbyte value, Address address) => WriteSByte(value, address);

    internal bool eal(short value, Address address) => WriteInt16(value, address);

    /// <summary>Keeps the low 16 bits of value.</summary>
    internal bool eal(int value, Address address) => WriteInt16((short)value, address);

    internal bool WriteShort(short value, Address address) => WriteInt16(value, address);

    internal bool WriteI16(short value, Address address) => WriteInt16(value, address);

    internal bool ear(int value, Address address) => WriteInt32(value, address);

    internal bool WriteInt(int value, Address address) => WriteInt32(value, address);

    internal bool WriteInteger(int value, Address address) => WriteInt32(value, address);

    internal bool WriteUI32(uint value, Address address) => WriteUInt32(value, address);

    internal bool eat(long value, Address address) => WriteInt64(value, address);

    internal bool eau(float value, Address address) => WriteSingle(value, address);

    internal bool WriteFloat(float value, Address address) => WriteSingle(value, address);

    internal bool eaq(Address value, Address address) => WritePointer(value, address);

    internal bool WriteAddress(Address value, Address address) => WritePointer(value, address);

    internal bool WritePointerAddress(Address value, Address address) => WritePointer(value, address);

    internal bool WritePointerArray(Address value, Address address) => WritePointer(value, address);

    internal bool eak(DateTime value, Address address) => WriteDate(value, address);

    internal bool WriteDateTime(DateTime value, Address address) => WriteDate(value, address);

    internal bool WriteDateTimeToStruct(DateTime value, Address address, bool isDateTime, bool keepTime) => WriteDate(value, address);

    internal bool eav(Address address, string value, int length) => WriteString(address, value, length);

    internal Address eax(string value) => AllocateString(value);

    internal bool dzx(Address address, byte count, int? elementSize = null) => WriteListCount(address, count, elementSize);

    internal bool WriteUInt8Value(Address address, byte count, int? elementSize) => WriteListCount(address, count, elementSize);

    internal Address AllocateMemory(uint size) => Allocate(size);

    internal Address __n21f705f79adcf02126fa21af(uint size) => Allocate(size);

    // Write by the value's type.

    internal bool Write(byte value, Address address) => WriteByte(value, address);

    internal bool Write(sbyte value, Address address) => WriteSByte(value, address);

    internal bool Write(short value, Address address) => WriteInt16(value, address);

    internal bool Write(int value, Address address) => WriteInt32(value, address);

    internal bool Write(long value, Address address) => WriteInt64(value, address);

    internal bool Write(float value, Address address) => WriteSingle(value, address);

    internal bool Write(Address value, Address address) => WritePointer(value, address);

    internal bool Write(DateTime value, Address address) => WriteDate(value, address);
}
