using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>Finds a loaded game object in a list by its id or by its address.</summary>
    internal static class ObjectListLookups
    {
        /// <summary>The first object with the id, or null.</summary>
        public static T ReadFromMemoryById<T>(this IEnumerable<T> objects, int id) where T : BaseObject =>
            objects?.FirstOrDefault(item => item.Id == id);

        /// <summary>The first object at the address, or null.</summary>
        public static T ReadFromMemoryByAddress<T>(this IEnumerable<T> objects, Address address) where T : BaseObject =>
            objects?.FirstOrDefault(item => item.MemoryAddress == address);

        /// <summary>The same lookup by address, under the name the relation kinds use.</summary>
        public static T GetByMemoryAddress<T>(this IEnumerable<T> objects, Address address) where T : BaseObject =>
            objects.ReadFromMemoryByAddress(address);
    }
}
