using System.Diagnostics;

internal static partial class ProcessScanner
{
    public partial class ProcessInfo
    {
        public ProcessInfo(Process process)
        {
            ProcessModule module = process.GetMainModule();
            this.ProcessName = process.GetProcessName(module);
            this.WindowTitle = process.GetWindowTitle();
            this.ModuleInfo = process.GetModuleInfo(module);
        }
    }
}
