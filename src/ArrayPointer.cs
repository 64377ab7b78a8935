using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// The pointer array of game objects under the name the newer objects give it: an
/// ObjectMemoryList whose items are read on first use, one object for each stored pointer.
/// </summary>
internal class ArrayPointer<T> : ObjectMemoryList<T> where T : BaseObject
{
    internal ArrayPointer(Address address, int size, IGameEntity entity) : base(address, size, entity)
    {
    }
}

/// <summary>
/// An array of game objects stored one after another, each elementSize bytes long, between the
/// header's FirstAddress and SecondAddress.
/// </summary>
internal class ValueList<T> : ClonedObjectCollection<T> where T : BaseObject
{
    internal ValueList(Address address, int elementSize, IGameEntity entity) : base(address, elementSize, entity)
    {
    }
}

/// <summary>
/// Makes a game object of a type known only as a type parameter, through its (address, context)
/// constructor.
/// </summary>
internal static class GameObjectActivator
{
    internal static T Create<T>(Address address, IGameEntity context) =>
        // A stage is made as its kind, which the stage factory tells from the record.
        typeof(T) == typeof(CompetitionStage) ? (T)(object)((GameContext)context).StageInstances.GetInstance(address) :
        (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { address, context }, null);
}

/// <summary>
/// A fixed number of plain values (such as 32-bit amounts) in an array that a pointer at the
/// given address leads to. Reading gives them in order; Set writes them back in place.
/// </summary>
internal class ValueArrayPointer<T> : IEnumerable<T> where T : struct
{
    private readonly Address address;
    private readonly int count;
    private readonly IGameEntity context;

    internal ValueArrayPointer(Address address, int count, IGameEntity context)
    {
        this.address = address;
        this.count = count;
        this.context = context;
    }

    private static int ElementSize => Marshal.SizeOf<T>();

    public IEnumerator<T> GetEnumerator()
    {
        Address values = context.Status.ReadPointer(address);
        var items = new List<T>();
        if (values.IsValidPointer())
        {
            byte[] bytes = context.Status.ReadBytes(values, count * ElementSize);
            for (int index = 0; index < count; index++)
            {
                items.Add(MemoryMarshal.Read<T>(bytes.AsSpan(index * ElementSize)));
            }
        }

        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Writes the first values of the list, at most as many as the array holds.
    /// </summary>
    internal void Set(IList<T> items)
    {
        Address values = context.Status.ReadPointer(address);
        if (!values.IsValidPointer())
        {
            return;
        }

        byte[] bytes = context.Status.ReadBytes(values, count * ElementSize);
        for (int index = 0; index < count && index < items.Count; index++)
        {
            T item = items[index];
            MemoryMarshal.Write(bytes.AsSpan(index * ElementSize), in item);
        }

        context.Status.WriteBytes(bytes, values);
    }
}
