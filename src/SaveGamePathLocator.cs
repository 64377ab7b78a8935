/*
 * Builds a save-file path from the folder, name and extension fields of a SaveGamePathStructure at
 * the pointer's final address. The path counts as valid only when that file exists on disk.
 */
using System.IO;
using Norvatec.Framework.GameObjects;

internal class SaveGamePathLocator : IEntityInfo
{
	private MemoryAccessor __memory;
	private PointerChain __pointer;
	private IPlatformContext __platform;

	public SaveGamePathLocator(IPlatformContext platform, PointerChain pointer)
	{
		__platform = platform;
		__memory = platform.Lifecycle;
		__pointer = pointer;
	}

	public string GetName()
	{
		var rootPath = GetRootPath();
		if (string.IsNullOrEmpty(rootPath?.SaveGameName))
			return string.Empty;

		var value2 = rootPath.SaveGameFileExtension;
		if (string.IsNullOrEmpty(value2))
			return string.Empty;

		var folder = rootPath.SaveGameFolder;
		if (string.IsNullOrEmpty(folder))
			return string.Empty;

		// All three parts must be non-empty. The extension is appended as-is, so folder "Saves",
		// name "career" and extension ".sav" give "Saves/career.sav" on Unix-like systems.
		return Path.Combine(folder,
			$"{rootPath.SaveGameName}{value2}");
	}

	public bool IsValid()
	{
		var value = GetName();
		if (string.IsNullOrEmpty(value))
			return false;
		return File.Exists(value);
	}

	private SaveGamePathStructure GetRootPath() =>
		new SaveGamePathStructure(__pointer.FinalAddress, __platform);
}
