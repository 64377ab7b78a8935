using System;
using System.ComponentModel;
using Norvatec.Framework.IO;

/// <summary>
/// Reads a macOS game through its mach task (Target.Task) with a MemoryBackend: the mach calls
/// (MachMemoryBackend) or the memreader library (NativeMemoryBackend). A backend only opens,
/// reads and walks regions, so nothing is written or allocated through a task port.
/// </summary>
internal sealed class TaskPort : MemoryAccessor
{
    internal TaskPort(MemoryBackend backend)
    {
        Backend = backend;
    }

    internal MemoryBackend Backend { get; }

    /// <summary>
    /// The buffer is always size bytes long; bytesRead is 0 when the backend reports a failure.
    /// </summary>
    internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
    {
        byte[] buffer = new byte[size];
        int result = Backend.ReadMemory(Target.Task, address.ToUInt64(), buffer, size, out IntPtr read);
        bytesRead = result == 0 ? (int)Math.Min(read.ToInt64(), size) : 0;
        return buffer;
    }

    internal override bool WriteMemory(Address address, byte[] data, uint size)
    {
        return false;
    }

    internal override Win32Exception GetLastError()
    {
        return null;
    }

    internal override Address Allocate(uint size)
    {
        return Address.Zero;
    }
}
