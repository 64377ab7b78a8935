/*
 * Stands in for memory access when no game is attached. Its target is marked not ready, reads give
 * zero-filled buffers that report every byte as read, writes fail and allocation returns address
 * zero.
 */
using System;
using System.ComponentModel;
using Norvatec.Framework.IO;

internal sealed class NullMemoryAccess : MemoryAccessor
{
	public NullMemoryAccess()
	{
		Target = new GameInstall { IsReady = false };
	}

	internal override Address Allocate(uint totalSize)
	{
		return Address.Zero;
	}

	internal override Win32Exception GetLastError()
	{
		return null;
	}

	internal override byte[] ReadMemory(IntPtr stream, Address addr, uint total, out int read)
	{
		byte[] buffer = new byte[total];
		// Reporting total as read lets callers treat the zeroed buffer as a complete read.
		read = (int)total;
		return buffer;
	}

	internal override byte[] ReadMemory(Address addr, uint total, out int read)
	{
		byte[] buffer = new byte[total];
		read = (int)total;
		return buffer;
	}

	internal override bool WriteMemory(Address addr, byte[] bytesEdit, uint totalSize)
	{
		return false;
	}
}
