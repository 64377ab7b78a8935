using System.Collections.Generic;
using Norvatec.Framework.Logging;

/// <summary>
/// The constructor that the loader calls for each candidate version (with the memory of the
/// opened game and the loader's logger), and the names under which the version classes of both
/// generations set the members of RecordBase.
/// </summary>
internal abstract partial class RecordBase
{
	protected RecordBase()
	{
	}

	protected RecordBase(MemoryAccessor memory, IFmrteLogger logger)
	{
		Memory = memory;
		__logger = logger;
	}

	/// <summary>The builds of the game that this version reads (also luj).</summary>
	public List<string> SupportedVersions { get => ValidNames; set => ValidNames = value; }

	public List<string> luj { get => ValidNames; set => ValidNames = value; }

	/// <summary>The start of the version name that this version also accepts (also lur).</summary>
	public string ExtraParameter { get => SavegameRoot; set => SavegameRoot = value; }

	public string StatusMessage { get => SavegameRoot; set => SavegameRoot = value; }

	public string lur { get => SavegameRoot; set => SavegameRoot = value; }

	public bool PassesStageOne { get => HasDownloadedConfig; set => HasDownloadedConfig = value; }

	public bool IsRunning { get => HasDownloadedConfig; set => HasDownloadedConfig = value; }

	public bool luq { get => HasDownloadedConfig; set => HasDownloadedConfig = value; }

	public bool lul { get => IsManuallyEdited; set => IsManuallyEdited = value; }

	public virtual bool lup => false;

	/// <summary>Where this version finds the game's data (also Handler, DurationRecord, luh).</summary>
	public HostedComponent Handler { get => Host; set => Host = value; }

	public HostedComponent DurationRecord { get => Host; set => Host = value; }

	public HostedComponent luh { get => Host; set => Host = value; }
}
