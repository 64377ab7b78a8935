internal abstract partial class MemoryBackedList<T>
{
    /// <summary>
    /// Makes ready to add an object: reads the header and the items from game memory again, so
    /// that the free capacity (SecondAddress up to ThirdAddress) is the game's current one.
    /// </summary>
    internal void Add()
    {
        SetBaseAddress(BaseAddress);
        EnsureLoaded();
    }
}
