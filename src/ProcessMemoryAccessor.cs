/*
 * Reads, writes and allocates memory in a running game process, and can also read from a file
 * stream when the target's format is not Memory. The constructor fills a GameInstall with the
 * process handle, module path, version and base address. ReadMemory, WriteMemory and Allocate then
 * pass that handle to the native calls. Writes and allocations only go ahead while the host
 * reports a valid licence. Their failures are logged and returned as false or a zero address
 * rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Norvatec.Framework.IO;
using Norvatec.Licensing.Models;

internal sealed partial class ProcessMemoryAccessor : MemoryAccessor
{
    internal ProcessMemoryAccessor(Process process)
    {
        this.Target = new GameInstall();
        this.Target.Format = ToggleState.Memory;
        this.Target.FileStream = null;
        // BaseAddress holds the handle returned by OpenProcess, not a memory address, and every
        // native call below uses it as the process handle. If the first access mask yields a zero
        // handle, a second mask is tried.
        this.Target.BaseAddress = NativeMethods2.OpenProcess(2035711U, 1, (uint)process.Id);
        bool flag = this.Target.BaseAddress == IntPtr.Zero;
        if (flag)
        {
            this.Target.BaseAddress = NativeMethods2.OpenProcess(56U, 1, (uint)process.Id);
        }
        this.Target.GameProcess = process;
        this.Target.VersionName = process.MainModule.FileVersionInfo.ProductVersion;
        this.Target.FilePath = process.MainModule.FileVersionInfo.FileName;
        this.Target.FileSize = this.GetFileSize(this.Target);
        this.Target.Address = (Address)process.MainModule.BaseAddress;
        bool isWow64 = false;
        // On a 64-bit OS, IsReady is true only when IsWow64Process reports the target as a 32-bit
        // process under WOW64. On a 32-bit OS every process is 32-bit, so IsReady is set to true
        // directly.
        if (Environment.Is64BitOperatingSystem)
        {
            NativeMethods2.IsWow64Process(this.Target.BaseAddress, out isWow64);
        }
        else
        {
            isWow64 = true;
        }
        this.Target.IsReady = isWow64;
    }

    internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
    {
        // The buffer always has size bytes and bytes not filled stay zero, so callers must rely on
        // bytesRead rather than the array length.
        byte[] array = new byte[size];
        bool flag = this.Target.Format == ToggleState.Memory;
        if (flag)
        {
            IntPtr intPtr;
            NativeMethods2.ReadProcessMemory(this.Target.BaseAddress, address.ToUIntPtr(), array, size, out intPtr);
            long num = intPtr.ToInt64();
            // A reported count larger than the request counts as no data. For example, with size
            // 8, a count of 8 gives 8, but any count above 8 gives 0.
            bytesRead = ((num > size) ? 0 : ((int)num));
        }
        else
        {
            // A negative offset cannot be sought in the file, so it reads nothing and bytesRead is
            // 0.
            bool flag2 = address.ToInt64() >= 0;
            if (flag2)
            {
                // Seek and Read share the stream position, so the lock stops another caller
                // locking this accessor from moving it between the two calls.
                lock (this)
                {
                    this.Target.FileStream.Seek(address.ToInt64(), SeekOrigin.Begin);
                    bytesRead = this.Target.FileStream.Read(array, 0, (int)size);
                }
            }
            else
            {
                bytesRead = 0;
            }
        }
        return array;
    }

    [global::CryptoObfuscatorHelper.Obfuscation(Feature = "encryptmethod", Exclude = false)]
    internal override bool WriteMemory(Address address, byte[] data, uint size)
    {
        bool flag2 = false;
        uint num = 0U;
        try
        {
            Process process = this.Target.GameProcess;
            // If there is no process or it has exited, nothing is written and false is returned.
            bool flag = process != null && !this.Target.GameProcess.HasExited;
            if (flag)
            {
                // Without a valid licence the write is skipped and only a debug message is logged,
                // and the method returns false.
                bool notActivated = FrameworkHost.GetHost().GetLicenseStatus() != LicenseStatusEnum.LicenseValid;
                if (notActivated)
                {
                    FrameworkLog.GeneralLogger.Debug("Nothing saved FMRTE is not activated");
                }
                else
                {
                    flag2 = NativeMethods2.WriteProcessMemory(this.Target.BaseAddress, address.ToUIntPtr(), data, size, out num);
                    // The last Win32 error is fetched straight after a failed write and logged
                    // with the address, both sizes and the count actually written.
                    Win32Exception error = flag2 ? null : this.GetLastError();
                    if (error != null)
                    {
                        FrameworkLog.GeneralLogger.Error(error, string.Format("Error Writing data | Address: {0} | DataSize: {1} | Buffer Size: {2} | BytesWritten: {3} | Result: {4} | ErrorCode: {5}", new object[]
                        {
                            address,
                            size,
                            data.Length,
                            num,
                            flag2,
                            error.NativeErrorCode
                        }));
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // An exception is logged with the same context minus the error code, and the method
            // returns flag2 as it stood when the exception was thrown.
            FrameworkLog.GeneralLogger.Error(ex, string.Format("Error Writing data | Address: {0} | DataSize: {1} | Buffer Size: {2} | BytesWritten: {3} | Result: {4}", new object[]
            {
                address,
                size,
                data.Length,
                num,
                flag2
            }));
        }
        return flag2;
    }

    internal override Win32Exception GetLastError()
    {
        // If GetLastWin32Error throws, num stays -1 in the log and null is returned, which
        // WriteMemory treats as nothing to log.
        int num = -1;
        try
        {
            num = Marshal.GetLastWin32Error();
            return new Win32Exception(num);
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex, "LastError: " + num.ToString());
        }
        return null;
    }

    internal override Address Allocate(uint size)
    {
        IntPtr intPtr = IntPtr.Zero;
        LicenseStatusEnum status = FrameworkHost.GetHost().GetLicenseStatus();
        // Memory is committed with execute, read and write protection only under a valid licence,
        // and otherwise intPtr stays zero.
        if (status == LicenseStatusEnum.LicenseValid)
        {
            intPtr = NativeMethods2.VirtualAllocEx(this.Target.BaseAddress, IntPtr.Zero, size, NativeMethods2.AllocationType.Commit, NativeMethods2.MemoryProtection.ExecuteReadWrite);
        }
        // Zero is returned both for a refused licence and for a failed VirtualAllocEx, so callers
        // must test for Address 0.
        bool flag = intPtr == IntPtr.Zero;
        if (flag)
        {
            return (Address)0;
        }
        return (Address)intPtr;
    }
}
