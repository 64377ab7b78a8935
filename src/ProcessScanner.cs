/*
 * Logs a diagnostic snapshot of all running processes, at most once per minute. ScanProcesses
 * lists the processes, wraps each one in a ProcessInfo and passes the list to the diagnostics
 * logger as a structured value. The extension helpers read process and module details that Windows
 * may refuse to expose. Each helper turns a failure into an empty string or null, so one process
 * that cannot be inspected does not end the scan. The static isScanning and lastScanTime fields
 * gate repeated calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

internal static partial class ProcessScanner
{
    public static void ScanProcesses()
    {
        try
        {
            bool flag = ProcessScanner.isScanning;
            if (!flag)
            {
                // lastScanTime starts at DateTime.MinValue, so the first call always scans. A
                // later call within one minute of the last completed scan returns at once.
                bool flag2 = DateTime.UtcNow.Subtract(ProcessScanner.lastScanTime) > TimeSpan.FromMinutes(1.0);
                if (flag2)
                {
                    ProcessScanner.isScanning = true;
                    IEnumerable<Process> processes = Process.GetProcesses();
                    List<ProcessScanner.ProcessInfo> list = processes.Select(process => new ProcessScanner.ProcessInfo(process)).ToList<ProcessScanner.ProcessInfo>();
                    FrameworkLog.DiagnosticsLogger.Debug("Running Processes {@listProcesses}", new object[]
                    {
                        list
                    });
                    ProcessScanner.isScanning = false;
                    // The time is taken after logging, so the one-minute wait counts from the end
                    // of a scan.
                    ProcessScanner.lastScanTime = DateTime.UtcNow;
                }
            }
        }
        catch (Exception exception)
        {
            FrameworkLog.DiagnosticsLogger.Debug(exception);
        }
    }

    private static string GetProcessName(this Process process, ProcessModule module)
    {
        try
        {
            // The module name is preferred, and the process name is used when the module is null
            // or its name is empty. Any exception yields an empty string.
            string moduleName = module != null ? module.ModuleName : null;
            if (!string.IsNullOrEmpty(moduleName))
            {
                return module.ModuleName;
            }
            return process.ProcessName;
        }
        catch
        {
            return string.Empty;
        }
    }

    private static ProcessScanner.ModuleInfo GetModuleInfo(this Process process, ProcessModule module)
    {
        try
        {
            // Returns null when there is no module, no version info, or reading either one throws.
            FileVersionInfo versionInfo = module != null ? module.GetFileVersionInfo() : null;
            if (versionInfo != null)
            {
                return new ProcessScanner.ModuleInfo(versionInfo);
            }
        }
        catch
        {
        }
        return null;
    }

    private static string GetWindowTitle(this Process process)
    {
        try
        {
            // Reading MainWindowTitle can throw, for example after the process has exited, and
            // that case becomes an empty string.
            return process.MainWindowTitle;
        }
        catch
        {
            return string.Empty;
        }
    }

    private static ProcessModule GetMainModule(this Process process)
    {
        try
        {
            // MainModule can throw for processes the caller may not inspect, and null is returned
            // instead.
            return process != null ? process.MainModule : null;
        }
        catch
        {
            return null;
        }
    }

    private static FileVersionInfo GetFileVersionInfo(this ProcessModule module)
    {
        try
        {
            return module != null ? module.FileVersionInfo : null;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// This flag is set while a scan runs, so a call arriving during a scan returns without
    /// scanning.
    /// </summary>
    private static bool isScanning = false;

    private static DateTime lastScanTime = DateTime.MinValue;

    public partial class ProcessInfo
    {
        public string ProcessName { get; set; }

        public string WindowTitle { get; set; }

        public ProcessScanner.ModuleInfo ModuleInfo { get; set; }
    }

    public class ModuleInfo
    {
        /// <summary>
        /// Copies the version fields so the logged object holds plain strings instead of the
        /// FileVersionInfo itself.
        /// </summary>
        public ModuleInfo(FileVersionInfo versionInfo)
        {
            this.FileVersion = versionInfo.FileVersion;
            this.FileDescription = versionInfo.FileDescription;
            this.CompanyName = versionInfo.CompanyName;
            this.FileName = versionInfo.FileName;
            this.ProductName = versionInfo.ProductName;
        }

        public string FileVersion { get; set; }

        public string FileDescription { get; set; }

        public string CompanyName { get; set; }

        public string FileName { get; set; }

        public string ProductName { get; set; }
    }
}
