using System;
using System.Diagnostics;
using System.Linq;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

/// <summary>
/// The loader on macOS: the game is the process whose executable lies in an application bundle's
/// MacOS/fm, read through its mach task.
/// </summary>
internal partial class DefaultSaveLoader
{
	public DefaultSaveLoader(IFmrteLogger logger) : base(logger)
	{
	}

	internal override Process FindProcess()
	{
		return Process.GetProcesses().FirstOrDefault(p => ExecutablePath(p).EndsWith("MacOS/fm", StringComparison.Ordinal));
	}

	/// <summary>
	/// Error code 5 (access denied) when the system refuses the game's task, which the main window
	/// explains.
	/// </summary>
	protected override MemoryAccessor CreateAccessor(Process process)
	{
		var backend = new MachMemoryBackend();
		IntPtr task = backend.OpenProcess(process.Id);
		if (task == IntPtr.Zero)
		{
			throw new ErrorCodeException("Unable to open the game's process", 5);
		}
		var accessor = new TaskPort(backend);
		accessor.Target = new GameInstall
		{
			GameProcess = process,
			Task = task,
			FilePath = ExecutablePath(process),
			VersionName = process.MainModule?.FileVersionInfo.ProductVersion,
			Address = (Address)process.MainModule.BaseAddress
		};
		return accessor;
	}

	private static string ExecutablePath(Process process)
	{
		try
		{
			return process.MainModule?.FileName ?? string.Empty;
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}
}
