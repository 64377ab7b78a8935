using System;
using System.ComponentModel;
using Norvatec.Framework.IO;

/// <summary>
/// Reads and writes the memory of one opened source (a process, a file or nothing); the
/// subclasses supply the raw reads and writes, this class the typed ones.
/// </summary>
internal abstract class MemoryAccessor
{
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
    /// The game is a 32-bit process unless its image says otherwise.
    /// </summary>
    internal int PointerSize { get; set; } = 4;

    internal byte[] ReadBytes(Address address, int size)
    {
        return ReadMemory(address, (uint)size, out _);
    }

    internal Address ReadPointer(Address address)
    {
        var bytes = ReadBytes(address, PointerSize);
        return (Address)(PointerSize == 8 ? BitConverter.ToInt64(bytes, 0) : BitConverter.ToUInt32(bytes, 0));
    }
}
