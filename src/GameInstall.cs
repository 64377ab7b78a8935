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

	/// <summary>
	/// Where the game's image starts; static addresses are relative to it. The same as Address.
	/// </summary>
	internal Address ModuleBase
	{
		get
		{
			return address;
		}
	}

	internal Address meh
	{
		get
		{
			return address;
		}
	}

	/// <summary>
	/// True while the game is a 32-bit process, the default; pointers are then 4 bytes wide.
	/// </summary>
	internal bool Is32Bit { get; set; } = true;

	internal bool meo
	{
		get
		{
			return Is32Bit;
		}
	}

	internal Process Process
	{
		get
		{
			return gameProcess;
		}
	}

	internal ToggleState State
	{
		get
		{
			return format;
		}
	}

	internal ToggleState GameType
	{
		get
		{
			return format;
		}
	}

	/// <summary>
	/// The manager's name in the loaded game, when the loader has found it.
	/// </summary>
	internal string ManagerName { get; set; }

	/// <summary>
	/// The region dumps of a folder source, the same list as Files; null for a file or a process.
	/// </summary>
	internal List<MemoryRegionStream> Regions
	{
		get
		{
			return files;
		}
	}

	/// <summary>
	/// The dump of a file source, the same stream as FileStream; null for a folder or a process.
	/// </summary>
	internal Stream DumpStream
	{
		get
		{
			return fileStream;
		}
	}

	internal Stream Stream
	{
		get
		{
			return fileStream;
		}
	}

	/// <summary>
	/// The highest address a user-mode process can use: 0x7FFEFFFF for a 32-bit game,
	/// 0x7FFFFFFEFFFF for a 64-bit one.
	/// </summary>
	internal long MaxAddress
	{
		get
		{
			return Is32Bit ? 0x7FFEFFFFL : 0x7FFFFFFEFFFFL;
		}
	}

	/// <summary>
	/// Where a walk of the game's address space starts: the image's base (Address).
	/// </summary>
	internal long StartAddress
	{
		get
		{
			return address.ToInt64();
		}
	}

	/// <summary>
	/// The mach task of the game process on macOS, as MemoryBackend.OpenProcess returns it.
	/// </summary>
	internal IntPtr Task { get; set; }
}
