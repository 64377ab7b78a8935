using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Win32 structures and constants that VirtualQueryEx reports a memory region with.
/// </summary>
internal static class Win32Types
{
	/// <summary>
	/// MEMORY_BASIC_INFORMATION, laid out for the running process's pointer size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct MemoryBasicInformation
	{
		public UIntPtr BaseAddress;
		public UIntPtr AllocationBase;
		public uint AllocationProtect;
		public IntPtr RegionSize;
		public uint State;
		public uint Protect;
		public uint Type;
	}

	[Flags]
	internal enum AllocationProtect : uint
	{
		PAGE_EXECUTE = 0x10,
		PAGE_EXECUTE_READ = 0x20,
		PAGE_EXECUTE_READWRITE = 0x40,
		PAGE_EXECUTE_WRITECOPY = 0x80,
		PAGE_NOACCESS = 0x01,
		PAGE_READONLY = 0x02,
		PAGE_READWRITE = 0x04,
		PAGE_WRITECOPY = 0x08,
		PAGE_GUARD = 0x100,
		PAGE_NOCACHE = 0x200,
		PAGE_WRITECOMBINE = 0x400,
	}

	internal enum MemoryType : uint
	{
		MEM_IMAGE = 0x1000000,
		MEM_MAPPED = 0x40000,
		MEM_PRIVATE = 0x20000,
	}
}
