using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// The pointer array of game objects under the name the newer objects give it: an
/// ObjectMemoryList (a generic type cannot be aliased).
/// </summary>
internal class ValueWithSizeList<T> : ObjectMemoryList<T> where T : BaseObject
{
    internal ValueWithSizeList(Address address, int size, IGameEntity entity) : base(address, size, entity)
    {
    }
}
