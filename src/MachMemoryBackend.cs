/*
 * Reaches another process's memory on macOS through Mach calls in libSystem. The static
 * constructor reads the caller's own task port once, before any instance is used. OpenProcess
 * passes that port to task_for_pid to get the target's task. ReadMemory hands that task to
 * vm_read_overwrite, which fills the caller's buffer in place.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class MachMemoryBackend : MemoryBackend
{
	/// <summary>
	/// Set only by the static constructor, and stays 0 if the symbol lookup fails.
	/// </summary>
	private static int machTaskSelf;

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "dlclose")]
	private static extern int DlClose(IntPtr handle);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "dlopen")]
	private static extern IntPtr DlOpen(string path, int mode);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "dlsym")]
	private static extern IntPtr DlSym(IntPtr handle, string symbol);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "task_for_pid")]
	private static extern int TaskForPid(uint task, int processId, ref IntPtr targetTask);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "vm_read_overwrite")]
	private static extern int VmReadOverwrite(IntPtr task, ulong address, UIntPtr size, [In] [Out] byte[] data, ref IntPtr outSize);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "vm_write")]
	private static extern int VmWrite(IntPtr task, ulong address, [In] [Out] byte[] data, uint count);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "mach_vm_region")]
	private static extern int MachVmRegion(int task, ref ulong address, ref ulong size, int flavor, ref RegionProtection info, ref uint infoCount, ref int objectName);

	[DllImport("/usr/lib/libSystem.dylib", EntryPoint = "vm_allocate")]
	private static extern int VmAllocate(IntPtr task, ref ulong address, ulong size, int flags);

	private static int ReadSymbolValue(IntPtr handle, string symbol)
	{
		IntPtr symbolAddress = DlSym(handle, symbol);

		// A missing symbol gives 0 rather than reading through a null pointer.
		if (symbolAddress == IntPtr.Zero)
			return 0;

		return Marshal.ReadInt32(symbolAddress);
	}

	static MachMemoryBackend()
	{
		IntPtr handle = DlOpen("/usr/lib/libSystem.dylib", 0);
		// mach_task_self_ is a variable holding the port, so its 32-bit contents are read.
		machTaskSelf = ReadSymbolValue(handle, "mach_task_self_");
		DlClose(handle);
	}

	internal override IntPtr OpenProcess(int processId)
	{
		IntPtr task = IntPtr.Zero;
		int result = TaskForPid((uint)machTaskSelf, processId, ref task);

		// Any nonzero kern_return_t becomes an exception carrying that code, so a failed open
		// never returns a task.
		if (result != 0)
			throw new ErrorCodeException("FMRTE was unable to open process (" + processId + "). Error Code: " + result, result);

		return task;
	}

	internal override int ReadMemory(IntPtr task, ulong address, [In] [Out] byte[] buffer, uint length, out IntPtr bytesRead)
	{
		bytesRead = IntPtr.Zero;
		// vm_read_overwrite takes a size_t, hence the UIntPtr. The raw kern_return_t is returned,
		// and 0 means success.
		UIntPtr size = new UIntPtr(length);
		return VmReadOverwrite(task, address, size, buffer, ref bytesRead);
	}
}
