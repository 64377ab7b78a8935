/*
 * Resolves the in-game date and savegame id for this platform through Lifecycle reads, and tests
 * names against ValidNames and SavegameRoot. GetGameDate stores the first record with a plausible
 * date in Host.CurrentRecord, so calling IsSupported changes that value too. Log labels replace
 * "FM_" with "FM " and then every remaining underscore with a dot.
 */
using Norvatec.Framework.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

internal abstract partial class RecordBase : IPlatformContext
{
	private string _formattedName;
	private readonly IFmrteLogger __logger;

	public HostedComponent Host { get; set; }

	public MemoryAccessor Memory { get; set; }

	public List<string> ValidNames { get; set; }

	public virtual bool IsCurrentPlatform => true;

	public virtual bool IsManagerZone { get; set; }

	public bool HasDownloadedConfig { get; set; }

	public IGameRuleChecker RuleChecker { get; set; }

	public virtual OSPlatform Platform2 => OSPlatform.Windows;

	public virtual bool CanBeManuallyEdited => lup;

	public bool IsManuallyEdited { get; protected set; }

	public string SavegameRoot { get; protected set; }

	public string PrimaryName
	{
		get
		{
			// The result is cached once it is non-empty. It prefers Memory.Target.ManagerName,
			// falls back to the first ValidNames entry, and replaces separators with spaces; an
			// empty result is recomputed on the next read.
			if (string.IsNullOrEmpty(_formattedName))
			{
				if (string.IsNullOrWhiteSpace(Memory.Target.ManagerName))
					_formattedName = StringExtensions2.ReplaceSeparators((ValidNames.FirstOrDefault()), " ");
				else
					_formattedName = StringExtensions2.ReplaceSeparators(Memory.Target.ManagerName, " ");
			}

			return _formattedName;
		}
	}

	public DateTime? GetGameDate()
	{
		var records = Host.Records;
		if (records == null)
		{
			__logger.Debug(GetType().Name.Replace("FM_", "FM ").Replace("_", ".") + " - Invalid game date!");
			return null;
		}

		foreach (var record in records)
		{
			var date = ((IPlatformContext)this).Lifecycle.ReadDate(record.FinalAddress, record.IsRelative, null);
			// Only years 2009 to 2199 count as real, so a record reading year 2008 or 2200 is
			// skipped.
			if (date.Year <= 2008 || date.Year >= 2200)
			{
				// The rejected record is read again with the logger, inside a scope naming the bad
				// date, and then discarded.
				using (__logger.BeginScope(
					$@"{GetType().Name.Replace("FM_", "FM ").Replace("_", ".")
					} - Invalid ingame date {date}"))
				{
					date = ((IPlatformContext)this).Lifecycle.ReadDate(record.FinalAddress, record.IsRelative, __logger);
				}
				continue;
			}

			Host.CurrentRecord = record;
			return date;
		}

		return null;
	}

	public int? GetSaveGameId()
	{
		var id = ((IPlatformContext)this).Lifecycle.ReadInt32(Host.Slot9.LastAddress);
		// Zero is a valid id; only negative values are logged and mapped to null.
		if (id >= 0)
			return id;
		__logger.Debug($@"{GetType().Name.Replace("FM_", "FM ").Replace("_", ".")
		} - Invalid savegame {id}");
		return null;
	}

	public virtual bool IsSupported() => GetGameDate().HasValue;

	public virtual bool IsRunning2() => GetSaveGameId().HasValue;

	public bool TrySetFlag(string name, bool checkRoot)
	{
		if (string.IsNullOrEmpty(name))
			return false;

		// A target state other than Normal, or a null name list, rejects the name even when it
		// lies under SavegameRoot.
		if (Memory.Target.State != ToggleState.Normal)
			return false;

		if (ValidNames == null)
			return false;

		foreach (var item in ValidNames)
			if (name.Equals(item, StringComparison.OrdinalIgnoreCase))
				return true;

		// List entries match ignoring case, but this root-prefix test uses the default
		// culture-sensitive, case-sensitive StartsWith.
		if (checkRoot && !string.IsNullOrEmpty(SavegameRoot) && name.StartsWith(SavegameRoot))
			return true;

		return false;
	}

	public override string ToString()
	{
		if (ValidNames == null || !ValidNames.Any())
			return string.Empty;

		var primaryName = StringExtensions2.BeforeFirstBreak(ValidNames.FirstOrDefault());
		var aliases = string.Join(", ", ValidNames.Select(name => StringExtensions2.AfterFirstBreak(name)));
		return primaryName + " (" + aliases + ")";
	}
}
