namespace Norvatec.Framework.GameObjects.Managers
{
    internal partial class MemoryManager<T>
    {
        /// <summary>
        /// The blocks of the pool, each holding ChildClassSize entries of ClassSize bytes.
        /// </summary>
        protected AvailablePoolItem<BaseObject> PointerToListOfPointers => PoolSlot;
    }
}
