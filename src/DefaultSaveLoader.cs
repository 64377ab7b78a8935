internal partial class DefaultSaveLoader : SaveGameLoaderBase
{
	/// <summary>
	/// Builds the address index as a scanner over the shared memory accessor.
	/// </summary>
	protected override IAddressIndex CreateContext()
	{
		return new MemoryRegionScanner(source);
	}
}
