using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal static class GameObjectListExtensions
{
    /// <summary>The first object of the list whose record lies at the address, or null.</summary>
    internal static T GetByMemoryAddress<T>(this IEnumerable<T> objects, Address memoryAddress) where T : BaseObject =>
        objects?.FirstOrDefault(o => o.MemoryAddress == memoryAddress);
}
