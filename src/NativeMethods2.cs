using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Win32 calls through which the program opens the game's process, reads, writes and
/// allocates its memory and walks its regions.
/// </summary>
internal static class NativeMethods2
{
	[Flags]
	internal enum AllocationType : uint
	{
		MEM_COMMIT = 0x1000,
		Commit = MEM_COMMIT,
		MEM_RESERVE = 0x2000,
		Reserve = MEM_RESERVE,
	}

	[Flags]
	internal enum MemoryProtection : uint
	{
		PAGE_READWRITE = 0x04,
		ReadWrite = PAGE_READWRITE,
		PAGE_EXECUTE_READWRITE = 0x40,
		ExecuteReadWrite = PAGE_EXECUTE_READWRITE,
	}

	/// <summary>
	/// One region met while walking the target's address space.
	/// </summary>
	internal sealed class RegionNode
	{
	}

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern IntPtr OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern bool ReadProcessMemory(IntPtr hProcess, UIntPtr lpBaseAddress, [Out] byte[] lpBuffer, uint nSize, out IntPtr lpNumberOfBytesRead);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern bool WriteProcessMemory(IntPtr hProcess, UIntPtr lpBaseAddress, byte[] lpBuffer, uint nSize, out uint lpNumberOfBytesWritten);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern int VirtualQueryEx(IntPtr hProcess, IntPtr lpAddress, out Win32Types.MemoryBasicInformation lpBuffer, uint dwLength);

	[DllImport("kernel32.dll", SetLastError = true)]
	internal static extern IntPtr VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, uint dwSize, AllocationType flAllocationType, MemoryProtection flProtect);

	[DllImport("kernel32.dll", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.Bool)]
	internal static extern bool IsWow64Process(IntPtr hProcess, [MarshalAs(UnmanagedType.Bool)] out bool wow64Process);
}
