using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// What every loading step shares: the game it fills, the index it searches and the version's
/// tables, and the reading of the game's lists of objects.
/// </summary>
internal abstract partial class ClubDataLoader
{
    /// <summary>Takes the index, the game and its version's tables; false when one is missing.</summary>
    protected bool Bind(IAddressIndex addressIndex, IGameEntity entity)
    {
        context = addressIndex;
        club = entity;
        dataBundle = entity?.Context?.Host;
        return addressIndex != null && dataBundle != null;
    }

    /// <summary>
    /// The objects of the game's list whose header (first element, end, end of room) lies at the
    /// address; none for no list.
    /// </summary>
    protected List<T0> CreateEntity<T0>(Address? list) where T0 : BaseObject
    {
        var objects = new List<T0>();
        if (list == null || !list.Value.IsValidPointer())
        {
            return objects;
        }
        MemoryAccessor memory = club.Status;
        Address first = memory.ReadPointer(list.Value);
        int count = memory.ReadListCount(list.Value, null);
        for (int i = 0; i < count; i++)
        {
            Address item = memory.ReadPointer(first + i * memory.PointerSize);
            if (item.IsValidPointer())
            {
                objects.Add(CreateEntity<T0>(item));
            }
        }
        return objects;
    }

    /// <summary>
    /// The game's list at the address, read and changed in memory; its records are size bytes
    /// long. An empty list for no list.
    /// </summary>
    protected ObjectMemoryList<T0> CreateEntity<T0>(Address? list, int size) where T0 : BaseObject
    {
        if (list == null || !list.Value.IsValidPointer())
        {
            return new EmptyMemoryList<T0>();
        }
        return new ObjectMemoryList<T0>(list.Value, size, club);
    }

    protected List<T0> goh<T0>(Address? list) where T0 : BaseObject => CreateEntity<T0>(list);

    protected ObjectMemoryList<T0> goh<T0>(Address? list, int size) where T0 : BaseObject => CreateEntity<T0>(list, size);
}
