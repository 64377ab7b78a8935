internal partial class ServiceHandleFactory : SaveGameLoaderBase
{
    /// <summary>
    /// Each call returns a new MemoryRegionReader over source; nothing is cached.
    /// </summary>
    protected override IAddressIndex CreateContext()
    {
        return new MemoryRegionReader(source);
    }
}
