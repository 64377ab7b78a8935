/*
 * Reads memory either from the live game process or from a file stream, as chosen by
 * Target.Format. Writes and allocations always go to the process through Windows calls. File reads
 * seek to the address as a file offset and are serialised by locking the instance. The
 * handle-taking ReadMemory overload is not supported.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Norvatec.Framework.IO;

internal sealed class StreamMemoryAccess : MemoryAccessor
{
	internal override byte[] ReadMemory(IntPtr stream, Address addr, uint total, out int read)
	{
		throw new NotImplementedException("Read FileIO");
	}

	internal override byte[] ReadMemory(Address addr, uint total, out int read)
	{
		byte[] buffer = new byte[total];
		// The default Format value selects the process, and any other value reads from
		// Target.FileStream.
		if (Target.Format == default(ToggleState))
		{
			NativeMethods2.ReadProcessMemory(Target.BaseAddress, addr.ToUIntPtr(), buffer, total, out IntPtr lpNumberOfBytesRead);
			// The buffer is newly allocated, so any bytes the call does not copy stay zero.
			read = lpNumberOfBytesRead.ToInt32();
			return buffer;
		}
		// A negative address cannot be a file offset, so it yields an all-zero buffer with read
		// set to 0.
		if (addr.ToInt64() < 0)
		{
			read = 0;
			return buffer;
		}
		// Seek and Read share one stream position, and the lock stops concurrent reads from
		// interleaving between the two. A read that runs past the end of the file returns fewer
		// bytes, and read reports that smaller count.
		lock (this)
		{
			Target.FileStream.Seek(addr.ToInt64(), SeekOrigin.Begin);
			read = Target.FileStream.Read(buffer, 0, (int)total);
		}
		return buffer;
	}

	[CryptoObfuscatorHelper.Obfuscation(Feature = "encryptmethod", Exclude = false)]
	internal override bool WriteMemory(Address addr, byte[] bytesEdit, uint totalSize)
	{
		bool result = false;
		uint lpNumberOfBytesWritten = 0u;
		try
		{
			Process process = Target.GameProcess;
			// Writing never touches the file stream. Without a running process the result is
			// false, and so it is without a valid licence.
			if (process != null && !process.HasExited && IsLicensed())
			{
				result = NativeMethods2.WriteProcessMemory(Target.BaseAddress, addr.ToUIntPtr(), bytesEdit, totalSize, out lpNumberOfBytesWritten);
				// The last Win32 error is fetched only after a failed write, because after a
				// success it does not describe this call.
				Win32Exception lastError = result ? null : GetLastError();
				if (lastError != null)
				{
					string emsg = "Error Writing data | Address: " + addr + " | DataSize: " + totalSize + " | Buffer Size: " + bytesEdit.Length + " | BytesWritten: " + lpNumberOfBytesWritten + " | Result: " + result + " | ErrorCode: " + lastError.NativeErrorCode;
					FrameworkLog.GeneralLogger.Error(lastError, emsg);
				}
			}
		}
		catch (Exception e)
		{
			FrameworkLog.GeneralLogger.Error(e, string.Format("Error Writing data | Address: {0} | DataSize: {1} | Buffer Size: {2} | BytesWritten: {3} | Result: {4}", addr, totalSize, bytesEdit.Length, lpNumberOfBytesWritten, result));
		}
		return result;
	}

	internal override Win32Exception GetLastError()
	{
		int num = -1;
		try
		{
			// Building the exception can fail. In that case this method logs and returns null,
			// which WriteMemory treats as nothing to log.
			num = Marshal.GetLastWin32Error();
			Win32Exception ex = new Win32Exception(num);
			return ex;
		}
		catch (Exception ex2)
		{
			FrameworkLog.GeneralLogger.Error(ex2, "LastError: " + num);
			return null;
		}
	}

	internal override Address Allocate(uint totalSize)
	{
		if (!IsLicensed())
			return Address.Zero;
		// Commits totalSize bytes with execute, read and write rights in the target. A failed
		// allocation and a missing licence both give Address.Zero.
		IntPtr intPtr = NativeMethods2.VirtualAllocEx(Target.BaseAddress, IntPtr.Zero, totalSize, NativeMethods2.AllocationType.MEM_COMMIT, NativeMethods2.MemoryProtection.PAGE_EXECUTE_READWRITE);
		if (intPtr == IntPtr.Zero)
			return Address.Zero;
		return (Address)intPtr;
	}
}
