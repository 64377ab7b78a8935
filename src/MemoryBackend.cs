using System;
using System.Runtime.InteropServices;

/// <summary>
/// The calls that open a process on macOS and read its memory and regions; the mach kernel and
/// the memreader library each implement them.
/// </summary>
internal abstract class MemoryBackend
{
	internal const int VmProtRead = 1;
	internal const int VmProtWrite = 2;
	internal const int VmProtExecute = 4;

	internal static readonly string[] InheritanceNames = { "share", "copy", "none", "donate_copy" };
	internal static readonly string[] BehaviorNames = { "default", "random", "sequential", "rsqntl", "willneed", "dontneed" };

	[Flags]
	internal enum ProtectionEnum
	{
		VM_PROT_NONE = 0,
		VM_PROT_READ = VmProtRead,
		VM_PROT_WRITE = VmProtWrite,
		VM_PROT_EXECUTE = VmProtExecute,
	}

	internal enum KernResult
	{
		Success = 0,
		InvalidAddress = 1,
		ProtectionFailure = 2,
		NoSpace = 3,
		InvalidArgument = 4,
		Failure = 5,
		InvalidTask = 16,
	}

	/// <summary>
	/// The basic region information of mach_vm_region (VM_REGION_BASIC_INFO_64).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct RegionProtection
	{
		public int Protection;
		public int MaxProtection;
		public uint Inheritance;
		public uint Shared;
		public uint Reserved;
		public ulong Offset;
		public int Behavior;
		public ushort UserWiredCount;
	}

	internal virtual string GetProcessName(int processId)
	{
		return string.Empty;
	}

	internal abstract IntPtr OpenProcess(int processId);

	internal abstract int ReadMemory(IntPtr task, ulong address, byte[] buffer, uint length, out IntPtr bytesRead);

	internal virtual KernResult QueryRegion(IntPtr task, ref ulong address, ref RegionProtection protection, ref ulong size, ref ulong objectName)
	{
		return KernResult.InvalidTask;
	}
}
