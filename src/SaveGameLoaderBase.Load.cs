using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Norvatec.Framework.Logging;

/// <summary>
/// The load sequence that the main window calls: find the game's process, open it, tell its
/// version among the candidates of this platform, then read its objects into a new game context
/// and watch for another save being loaded.
/// </summary>
internal abstract partial class SaveGameLoaderBase
{
	/// <summary>The versions of the game on Windows, newest last; also the candidates on Linux.</summary>
	private static readonly Type[] WindowsVersions =
	{
		typeof(UpgradeStep2020), typeof(UpgradeStep2023), typeof(UpgradeStep2030), typeof(UpgradeStep20411),
		typeof(UpgradeStep20411Alt), typeof(UpgradeStep2042)
	};

	private static readonly Type[] OsxVersions =
	{
		typeof(OsxVersionedPlatform), typeof(PatchRelease20200), typeof(PatchRelease20203), typeof(PatchRelease20240A),
		typeof(PatchRelease20240B), typeof(PatchRelease20400), typeof(UpgradeStep2044Osx)
	};

	public ViewMode Mode => State;

	public event EventHandler SaveGameChanged
	{
		add => Detected += value;
		remove => Detected -= value;
	}

	public IGameEntity LoadGame(LaunchOptions options)
	{
		CancelWatch();
		gameContext ??= new GameDataLoader();
		if (!string.IsNullOrEmpty(options.SourcePath))
		{
			return StartWatch(LoadSource(options));
		}

		State = ViewMode.InProgress;
		Process process = FindProcess();
		if (process == null)
		{
			State = ViewMode.OtherError;
			throw new GameException("The game is not running." + Environment.NewLine + "Please start the game, load your savegame and then try again.");
		}

		source = CreateAccessor(process);
		ResolveSave(options.Target);
		if (State != ViewMode.Successful)
		{
			return null;
		}

		saveSource = new GameContext(currentSave, source);
		gameContext.Attach(saveSource, CreateContext(), options.UseCache, options.ForceReload);
		return StartWatch(saveSource);
	}

	/// <summary>
	/// One instance of each version of this platform, made over the opened game; on a machine that
	/// is neither Windows nor macOS the Windows versions are the candidates.
	/// </summary>
	protected IEnumerable<IPlatformContext> GetCandidateSaves()
	{
		Type[] types = RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? OsxVersions : WindowsVersions;
		return types.Select(CreateSave).Where(MatchesPlatform).ToList();
	}

	private IGameEntity StartWatch(IGameEntity game)
	{
		if (game != null)
		{
			watchCancellation = new CancellationTokenSource();
			new Thread(WatchForChanges) { IsBackground = true }.Start(watchCancellation.Token);
		}
		return game;
	}
}
