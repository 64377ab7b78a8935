/// <summary>
/// Carries the settings LoadSource reads: the path that decides between a file dump and a live
/// process, and the cache and reload flags it hands to Attach.
/// </summary>
internal class LaunchOptions
{
	bool	useCache;
	bool	forceReload;
	IPlatformContext		target;
	string	sourcePath;
	
	
	internal bool UseCache
	{
		get
		{
			return useCache;
		}
		set
		{
			useCache = value;
		}
	}

	internal bool ForceReload
	{
		get
		{
			return forceReload;
		}
		set
		{
			forceReload = value;
		}
	}

	internal IPlatformContext Target
	{
		get
		{
			return target;
		}
		set
		{
			target = value;
		}
	}

	internal string SourcePath
	{
		get
		{
			return sourcePath;
		}
		set
		{
			sourcePath = value;
		}
	}
}
