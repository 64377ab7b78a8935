using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

/// <summary>
/// Something that lies in game memory at an address: what a memory manager's pool holds.
/// </summary>
internal interface GameObject
{
    Address MemoryAddress { get; }
}
