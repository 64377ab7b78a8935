using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A vector of the game's objects (its header: first element, end, end of room) whose elements
    /// are objectSize bytes long, so that Add can copy one of them into a new element.
    /// </summary>
    internal class AIVector<T> : ObjectMemoryList<T> where T : BaseObject
    {
        internal AIVector(Address address, int objectSize, IGameEntity context) : base(address, objectSize, context)
        {
        }

        /// <summary>
        /// Appends a copy of item; the address of the copy, or 0 when none could be made.
        /// </summary>
        public Address Add(T item) => AllocateNewObject(item);
    }

    /// <summary>
    /// The vector of an object that has none: empty, and nothing can be added to it.
    /// </summary>
    internal class NullAIVector<T> : AIVector<T> where T : BaseObject
    {
        internal NullAIVector(IGameEntity context) : base((Address)0, 0, context)
        {
        }
    }
}
