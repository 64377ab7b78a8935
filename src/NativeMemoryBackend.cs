/*
 * Implements the memory backend over a native library, memreader, whose read, open and region
 * calls take no task handle. OpenProcess gives the library the process id and returns a zero
 * handle. ReadMemory and QueryRegion then ignore the task argument they receive. GetProcessName
 * turns the library's string pointer into text through BackendHelper. The public imports are left
 * for other callers to use directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

internal sealed class NativeMemoryBackend : MemoryBackend
{
	[DllImport("memreader", EntryPoint = "teste")]
	public static extern int Teste(ref IntPtr value);

	[DllImport("memreader", EntryPoint = "readBytes")]
	private static extern int ReadBytes(ulong address, uint length, [In] [Out] byte[] buffer, ref IntPtr bytesRead);

	[DllImport("memreader", EntryPoint = "writeBytes")]
	private static extern int WriteBytes(ulong address, uint length, [In] [Out] byte[] buffer);

	[DllImport("memreader", EntryPoint = "openProcess")]
	private static extern int NativeOpenProcess(IntPtr processId);

	[DllImport("memreader", EntryPoint = "braca")]
	public static extern void Braca();

	[DllImport("memreader", EntryPoint = "initFMRTE")]
	public static extern int InitFmrte(StringBuilder value);

	[DllImport("memreader", EntryPoint = "amIWorthy")]
	public static extern bool AmIWorthy();

	[DllImport("memreader", EntryPoint = "finishHim")]
	public static extern void FinishHim();

	[DllImport("memreader", EntryPoint = "getProcessName", CharSet = CharSet.Auto)]
	private static extern IntPtr NativeGetProcessName(IntPtr processId);

	[DllImport("memreader", EntryPoint = "getUID")]
	public static extern int GetUid();

	[DllImport("memreader", EntryPoint = "fmrte_mach_vm_region")]
	private static extern KernResult NativeQueryRegion(ref ulong address, ref RegionProtection protection, ref ulong size, ref ulong objectName);

	internal override string GetProcessName(int processId)
	{
		try
		{
			// Any exception from the call or the conversion, such as the library failing to load,
			// yields an empty name.
			IntPtr namePointer = NativeGetProcessName(new IntPtr(processId));
			return BackendHelper.PtrToString(namePointer);
		}
		catch
		{
			return string.Empty;
		}
	}

	internal override IntPtr OpenProcess(int processId)
	{
		// The native return code is discarded, and the zero handle is what the other overrides
		// later receive and ignore.
		NativeOpenProcess(new IntPtr(processId));
		return IntPtr.Zero;
	}

	internal override int ReadMemory(IntPtr task, ulong address, [In] [Out] byte[] buffer, uint length, out IntPtr bytesRead)
	{
		bytesRead = IntPtr.Zero;
		// bytesRead starts at zero and is set by the library, and the native status is passed back
		// unchanged.
		return ReadBytes(address, length, buffer, ref bytesRead);
	}

	internal override KernResult QueryRegion(IntPtr task, ref ulong address, ref RegionProtection protection, ref ulong size, ref ulong objectName)
	{
		// address, protection, size and objectName are all in-out: the library rewrites them to
		// describe the region it finds.
		return NativeQueryRegion(ref address, ref protection, ref size, ref objectName);
	}
}
