internal abstract partial class MemoryBackedList<T>
{
    /// <summary>
    /// Reads the list from game memory again on the next access.
    /// </summary>
    internal virtual void Reload()
    {
        IsLoaded = false;
        EnsureLoaded();
    }

    internal virtual void __n31a98f261fd680e8deab2631() => Reload();
}
