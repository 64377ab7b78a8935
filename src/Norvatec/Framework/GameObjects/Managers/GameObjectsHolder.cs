using System.Collections;

namespace Norvatec.Framework.GameObjects.Managers;

/// <summary>
/// Game objects read from the game, kept in the order added and looked up by the key that the
/// selector gives each (such as its transfer id); where several share a key, Get gives the first.
/// </summary>
internal class GameObjectsHolder<T> : IEnumerable<T>, IDisposable where T : BaseObject
{
    private readonly Func<T, int> keySelector;

    private readonly List<T> items = new List<T>();

    private readonly Dictionary<int, T> itemsByKey = new Dictionary<int, T>();

    internal GameObjectsHolder(Func<T, int> keySelector)
    {
        this.keySelector = keySelector;
    }

    internal void AddRange(IEnumerable<T> objects)
    {
        foreach (T item in objects)
        {
            items.Add(item);
            itemsByKey.TryAdd(keySelector(item), item);
        }
    }

    /// <summary>
    /// The object held under the key; null when none is.
    /// </summary>
    internal T Get(int key) => itemsByKey.TryGetValue(key, out T item) ? item : null;

    public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Lets go of every object held: they read nothing afterwards.
    /// </summary>
    public void Dispose()
    {
        foreach (T item in items)
        {
            item.Dispose();
        }

        items.Clear();
        itemsByKey.Clear();
    }
}
