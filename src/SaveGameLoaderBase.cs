/*
 * Opens a game source (a dump file, a folder of region dumps, or otherwise a process) and wires it
 * to the view model. LoadSource picks the accessor type, and OpenSource fills a GameInstall and
 * sets State. Only when OpenSource ends in Successful does LoadSource build a StubEnvironment and
 * attach it to gameContext. ResolveSave chooses the save context whose version matches the target.
 * WatchForChanges polls the attached source and raises Detected once when it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Norvatec.Framework.Logging;
using Address = Norvatec.Framework.IO.Address;

internal abstract partial class SaveGameLoaderBase : IViewModelHost
{
	/// <summary>
	/// True when the save's IsDirty flag equals whether the target path contains "Touch";
	/// source.Target must already be set by OpenSource.
	/// </summary>
	bool MatchesPlatform(IPlatformContext save)
	{
		return save.IsDirty == source.Target.IsTouchPlatform;
	}
	
	protected IFmrteLogger logger;
	protected MemoryAccessor source;
	protected IPlatformContext currentSave;
	protected IPlayerNotifier gameContext;
	protected IGameEntity saveSource;

	/// <summary>
	/// Cancels the polling loop; CancelWatch cancels it and then disposes it.
	/// </summary>
	private CancellationTokenSource watchCancellation;
	private ViewMode state;
	private EventHandler changedHandler;
	private EventHandler refreshedHandler;
	private EventHandler detectedHandler;
	
	public ViewMode State
	{
		get
		{
			return state;
		}
		protected set
		{
			state = value;
		}
	}
	
	public event EventHandler Changed2
	{
		add
		{
			// Lock-free subscribe: it retries until CompareExchange finds the field unchanged, so
			// a concurrent add or remove is not lost.
			EventHandler eventHandler = changedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref changedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = changedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref changedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}

	/// <summary>
	/// Same retry pattern as Changed2; raised by OnRefreshed.
	/// </summary>
	public event EventHandler Refreshed
	{
		add
		{
			EventHandler eventHandler = refreshedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref refreshedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = refreshedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref refreshedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}

	/// <summary>
	/// Raised from WatchForChanges when the attached source reports a change.
	/// </summary>
	public event EventHandler Detected
	{
		add
		{
			EventHandler eventHandler = detectedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref detectedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
		remove
		{
			EventHandler eventHandler = detectedHandler;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler) Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange<EventHandler>(ref detectedHandler, value2, eventHandler2);
			}
			while (eventHandler != eventHandler2);
		}
	}
	
	public SaveGameLoaderBase(IFmrteLogger logger)
	{
		this.logger = logger;
	}

	void IViewModelHost.Refresh(bool active)
	{
		gameContext.SetActive(active);
	}

	bool IViewModelHost.IsBusy
	{
		get
		{
			// Reports false instead of throwing when no game context exists.
			return gameContext != null && gameContext.IsReady;
		}
	}

	IStatusSource IViewModelHost.GetStatusSource()
	{
		return gameContext;
	}
	
	protected void OnSourceChanged(object sender, EventArgs e)
	{
		// Changed2 fires only while gameContext is not ready, with this as sender and null
		// arguments.
		if (!gameContext.IsReady)
		{
			if (changedHandler != null)
			{
				changedHandler(this, null);
			}
		}
	}

	protected void OnRefreshed(object sender, EventArgs e)
	{
		// Copying the field first means a concurrent unsubscribe cannot null it between the check
		// and the call.
		EventHandler eventHandler = refreshedHandler;
		if (eventHandler == null)
		{
			return;
		}
		eventHandler(this, null);
	}
	
	protected void ResolveSave(IPlatformContext save)
	{
		// A Win32Exception leaves State at OtherError; any other exception propagates with State
		// as last set.
		State = ViewMode.InProgress;
		try
		{
			// A save passed in is used as is, and State stays InProgress.
			if (save != null)
			{
				currentSave = save;
			}
			else
			{
				string name = source.Target.VersionName;
				// A null or empty version name lets every candidate through the filter.
				bool all = string.IsNullOrEmpty(name);
				
				//Get version matches
				var matches = GetCandidateSaves().Where(x => all || x.TrySetFlag(name, true));
				
				// The matches query is lazy, so each FirstOrDefault runs GetCandidateSaves and
				// TrySetFlag again. The exact test passes false, and the fallback takes the first
				// supported, running candidate. Example: if A passes only the loose test and B
				// passes the exact one, B is chosen.
				var exactMatch = matches.FirstOrDefault(x => x.TrySetFlag(name, false));
				var other = exactMatch == null ? matches.FirstOrDefault(x => x.IsSupported() && x.IsRunning2()) : null;
				IPlatformContext item = exactMatch ?? other;
				// When no candidate exists, GameUpdatedException is thrown with the full candidate
				// list.
				if (item == null)
				{
					throw new GameUpdatedException(source.Target, GetCandidateSaves());
				}
				
				// Reachable only with an exact match, because the fallback has already passed this
				// test.
				if (!item.IsSupported() || !item.IsRunning2())
				{
					State = ViewMode.GameNotSupported;
					throw new GameNotLoadedException(source.Target, GetCandidateSaves());
				}
				State = ViewMode.Successful;
				currentSave = item;
				// Logs which platform was used when only the fallback matched.
				if (exactMatch == null)
				{
					logger.Debug(string.Concat(new object[]
					{
						"Could not find exact match for ",
						name,
						", using best option ",
						other.PlatformName
					}));
				}
			}
		}
		catch (Win32Exception ex)
		{
			logger.Error(ex);
			State = ViewMode.OtherError;
		}
	}
	
	private void CancelWatch()
	{
		try
		{
			// Returns early when no watch exists; the catch logs failures instead of throwing
			// them.
			CancellationTokenSource cancellationTokenSource = watchCancellation;
			if (cancellationTokenSource == null)
			{
				return;
			}
			cancellationTokenSource.Cancel();
			CancellationTokenSource cancellationTokenSource2 = watchCancellation;
			if (cancellationTokenSource2 == null)
			{
				return;
			}
			cancellationTokenSource2.Dispose();
		}
		catch (Exception ex)
		{
			logger.Error(ex);
		}
	}

	private IGameEntity LoadSource(LaunchOptions options)
	{
		// Cleared first, so a failed open returns null.
		saveSource = null;
		
		// A file path gets the stream accessor, and any other path, folders included, gets the
		// process accessor.
		if (File.Exists(options.SourcePath))
		{
			source = new StreamMemoryAccess();
		}
		else
		{
			source = new ProcessMemoryAccess();
		}
		string path = options.SourcePath;

		// Preset so that a path OpenSource ignores, one that is neither file nor folder, stops
		// here.
		State = ViewMode.OtherError;
		OpenSource(path);
		if (State != ViewMode.Successful) return saveSource;
		
		// Wraps the save context that OpenSource created around the accessor. Attach also receives
		// a region reader and the two cache flags.
		saveSource = new StubEnvironment(currentSave, source);
		gameContext.Attach(saveSource, new MemoryRegionReader(source), options.UseCache, options.ForceReload);
		
		return saveSource;
	}
	
	private void OpenSource(string path)
	{
		GameInstall install = new GameInstall();
		
		// A path that is neither a file nor a folder leaves State untouched.
		if (File.Exists(path) || Directory.Exists(path))
		{
			State = ViewMode.InProgress;
			try
			{
				install.BaseAddress = new IntPtr(74565);
				// File source: a single stream is opened for reading, while other handles may
				// still write to the file.
				if(File.Exists(path))
				{
					install.GameProcess = null;
					install.Address = (Address)4096;
					install.FilePath = path;
					install.Format = ToggleState.File;
					install.FileSize = 344865L;
					install.VersionName = "FileVersion";
					install.FileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				}
				else if(Directory.Exists(path))
				{
					// Folder source: each top-level file becomes one region stream, in the order
					// GetFiles returns.
					install.Files = new List<MemoryRegionStream>();
					
					string[] files = Directory.GetFiles(path);
					
					for (int i = 0;  i< files.Length; i++)
					{
						string text = files[i];
						install.Files.Add(new MemoryRegionStream(text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
					}
				}
				else
				{
					// Reached only if the path disappears between the checks; State then stays
					// InProgress.
					return;
				}
				// The install becomes the accessor's target only once it is filled, and the new
				// save context is bound to that same accessor.
				source.Target = install;
				currentSave = new OsxCompatibilityStubC(source, logger)
				{
					Accessor = source
				};
				State = ViewMode.Successful;
			}
			catch (Win32Exception ex)
			{
				// Only Win32Exception is caught; IO errors from opening the streams propagate to
				// the caller.
				State = ViewMode.OtherError;
				logger.Error(ex);
			}
		}
	}
	
	private void WatchForChanges(object state)
	{
		try
		{
			// The state argument must be a boxed CancellationToken.
			CancellationToken token = (CancellationToken) state;
			bool waiting = true;
			do
			{
				// Polls every 100 ms; the first change raises Detected once and ends the loop.
				// Cancellation is checked only after each sleep.
				if (saveSource.HasChanged())
				{
					EventHandler eventHandler = detectedHandler;
					if (eventHandler != null)
					{
						eventHandler(this, null);
					}
					waiting = false;
				}
				Thread.Sleep(100);
			}
			while (waiting && !token.IsCancellationRequested);
		}
		catch (ThreadAbortException)
		{
		}
		catch (Exception ex)
		{
			// Any other error ends polling and is logged, not rethrown.
			logger.Error(ex, "Detecting save game changes");
		}
	}
	
	private IPlatformContext CreateSave(Type type)
	{
		// Each save type needs a public constructor taking the accessor and the logger, in that
		// order.
		return (IPlatformContext) Activator.CreateInstance(type, new object[]
		{
			source,
			logger
		});
	}
	
	/// <summary>
	/// Supplied by subclasses, along with the accessor and the address index.
	/// </summary>
	internal abstract Process FindProcess();
	
	protected abstract MemoryAccessor CreateAccessor(Process process);
	
	protected abstract IAddressIndex CreateContext();
}
