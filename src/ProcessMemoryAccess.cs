using CryptoObfuscatorHelper;
using Norvatec.Framework.IO;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;

/// <summary>
/// Gerencia leitura, edição e escrita de memória de processos
/// </summary>
internal sealed class ProcessMemoryAccess : MemoryAccessor
{
    internal override byte[] ReadMemory(IntPtr stream, Address addr, uint total, out int read)
    {
        // The read that WriteMemory's write implies: the same handle, the address as given. The
        // buffer is always total bytes long; read counts the bytes actually copied.
        byte[] buffer = new byte[total];
        read = 0;
        try
        {
            NativeMethods2.ReadProcessMemory(stream, addr.ToUIntPtr(), buffer, total, out IntPtr numberOfBytesRead);
            long count = numberOfBytesRead.ToInt64();
            read = count > total ? 0 : (int)count;
        }
        catch (Exception e)
        {
            FrameworkLog.GeneralLogger.Error(e, string.Format("Error Reading data | Address: {0} | DataSize: {1}", addr, total));
        }

        return buffer;
    }

    /// <summary>
    /// Escreve em um endereço.
    /// </summary>
    /// <param name="address">Endereço de memória a ser gravado o dado</param>
    /// <param name="buffer">Dado a ser escrito</param>
    /// <param name="totalSize">Tamanho dos dados a serem escritos em bytes</param>
    /// <returns>Retorna false para erros</returns>
    [CryptoObfuscatorHelper.Obfuscation(Feature = "encryptmethod", Exclude = false)]
    internal override bool WriteMemory(Address address, byte[] buffer, uint totalSize)
    {
        bool result = false;
        uint numberOfBytesWritten = 0;

        try
        {
            Process process = Target.GameProcess;

            if (process != null && !process.HasExited && IsLicensed())
            {
                // Target.BaseAddress is passed where the write call takes the target process.
                // result stays false if the process is gone, has exited, the licence is not valid or
                // the write throws.
                result = NativeMethods2.WriteProcessMemory(Target.BaseAddress, address.ToUIntPtr(), buffer, totalSize, out numberOfBytesWritten);

                // The last error is read only after a failed write and straight after the call,
                // before any other native call can replace it.
                Win32Exception lastError = result ? null : GetLastError();

                if (lastError != null)
                {
                    string message = "Error Writing data | Address: " + address + " | DataSize: " + totalSize + " | Buffer Size: " + buffer.Length + " | BytesWritten: " + numberOfBytesWritten + " | Result: " + result + " | ErrorCode: " + lastError.NativeErrorCode;
                    FrameworkLog.GeneralLogger.Error(lastError, message);
                }
            }
        }
        catch (Exception e)
        {
            FrameworkLog.GeneralLogger.Error(e, string.Format("Error: {0} total: {1}", address, totalSize));
        }

        return result;
    }

    /// <summary>
    /// Returns null instead of throwing, so callers must check for null.
    /// </summary>
    internal override Win32Exception GetLastError()
    {
        // -1 is only what gets logged when GetLastWin32Error itself throws.
        int lastErrorCode = -1;
        try
        {
            lastErrorCode = Marshal.GetLastWin32Error();
            Win32Exception lastError = new Win32Exception(lastErrorCode);
            return lastError;
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex, "LastError: " + lastErrorCode);
            return null;
        }
    }

    internal override Address Allocate(uint totalSize)
    {
        if (!IsLicensed())
            return Address.Zero;

        // Commits memory at once with execute, read and write access. A zero result means failure
        // and maps to Address.Zero, so callers test for that and get no exception.
        IntPtr allocated = NativeMethods2.VirtualAllocEx(Target.BaseAddress, IntPtr.Zero, totalSize, NativeMethods2.AllocationType.MEM_COMMIT, NativeMethods2.MemoryProtection.PAGE_EXECUTE_READWRITE);

        if (allocated == IntPtr.Zero)
            return Address.Zero;

        return (Address)allocated;
    }
}
