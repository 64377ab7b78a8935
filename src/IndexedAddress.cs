/*
 * Location reached through a base pointer and a list of indices, read through a MemoryAccessor.
 * Both Resolved properties dereference through memory on every access, so they follow current
 * memory contents, and IndexAddress depends on the index count, so each AddIndex changes it.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

internal partial class IndexedAddress
{
    protected readonly MemoryAccessor memory;

    internal Address BaseAddress { get; set; }

    internal Address ResolvedBaseAddress => this.memory.ReadPointer(this.BaseAddress);

    internal Address IndexAddress => this.mpp(this.Indices.Count);

    internal Address ResolvedIndexAddress => this.memory.ReadPointer(this.IndexAddress);

    /// <summary>
    /// Must be set before AddIndex or IndexAddress is used; a null list throws
    /// NullReferenceException.
    /// </summary>
    internal List<int> Indices { get; set; }

    internal void AddIndex(int index)
    {
        this.Indices.Add(index);
    }
}
