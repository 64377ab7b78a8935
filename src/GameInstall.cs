using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Norvatec.Framework.IO;
using Address = Norvatec.Framework.IO.Address;

/// <summary>
/// Describes one opened source: a file, a folder of region dumps or a process. Which fields are
/// filled depends on the source; a folder sets only BaseAddress and Files.
/// </summary>
internal class GameInstall
{
	Process	gameProcess;
	IntPtr	baseAddress;
	Address	address;
	long	fileSize;
	string	versionName;
	string	filePath;
	List<MemoryRegionStream>files;
	ToggleState		format;
	bool 	isReady;
	Stream fileStream;
	
	public Process GameProcess
	{
		get
		{
			return gameProcess;
		}
		set
		{
			gameProcess = value;
		}
	}

	public IntPtr BaseAddress
	{
		get
		{
			return baseAddress;
		}
		set
		{
			baseAddress = value;
		}
	}

	public Address Address
	{
		get
		{
			return address;
		}
		set
		{
			address = value;
		}
	}

	internal long FileSize
	{
		get
		{
			return fileSize;
		}
		set
		{
			fileSize = value;
		}
	}

	/// <summary>
	/// Constant, independent of FileSize and of how many region files were opened.
	/// </summary>
	internal long ImageSize
	{
		get
		{
			return 4194304L;
		}
	}

	internal string VersionName
	{
		get
		{
			return versionName;
		}
		set
		{
			versionName = value;
		}
	}

	internal string FilePath
	{
		get
		{
			return filePath;
		}
		set
		{
			filePath = value;
		}
	}

	internal List<MemoryRegionStream> Files
	{
		get
		{
			return files;
		}
		set
		{
			files = value;
		}
	}

	internal ToggleState Format
	{
		get
		{
			return format;
		}
		set
		{
			format = value;
		}
	}

	public bool IsReady
	{
		get
		{
			return isReady;
		}
		set
		{
			isReady = value;
		}
	}
	
	internal Stream FileStream
	{
		get
		{
			return fileStream;
		}
		set
		{
			fileStream = value;
		}
	}

	/// <summary>
	/// True when the path contains "Touch" in any letter case; false when no path is set.
	/// </summary>
	public bool IsTouchPlatform
	{
		get
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				return false;
			}
			return FilePath.Contains("Touch", StringComparison.InvariantCultureIgnoreCase);
		}
	}
}
