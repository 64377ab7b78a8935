using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The members of a game object under the names the newer objects use: they take
    /// (memoryAddress, gameContext), read at MemoryAddress through GameContext, and reach their
    /// offset tables as Offsets, GameData.Offsets, sop, ... (BaseObject.Offsets.cs).
    /// </summary>
    partial class BaseObject
    {
        /// <summary>
        /// The object's address in game memory; the same field as Address. Read-only, so that code
        /// writing every settable property of an attribute group (the wonderkid generator) passes
        /// it by.
        /// </summary>
        public IO.Address MemoryAddress => Address;

        /// <summary>
        /// The game context the object was made with; null for a dummy object made without one.
        /// </summary>
        internal GameContext GameContext
        {
            get => Context as GameContext;
            set => Context = value;
        }

        /// <summary>
        /// Lets go of the game context: the object reads and writes nothing afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            Context = null;
        }

        /// <summary>
        /// The game's own id of the object; the same as ID unless a newer object gives its own.
        /// </summary>
        public virtual int Id => ID;

        /// <summary>
        /// The searchable form of a newer object's name, made on first use.
        /// </summary>
        protected string _customSearchableNames;

        /// <summary>
        /// The id stored at the address; a positive one is kept and read no more.
        /// </summary>
        protected int ValidId(IO.Address address) => LoadCachedId(address);

        /// <summary>
        /// Rewrites the object's record into the form its class stands for; a plain object has
        /// nothing to rewrite.
        /// </summary>
        internal virtual void ApplyConversion()
        {
        }

        /// <summary>
        /// A short description of the object for the logs.
        /// </summary>
        internal virtual string ToDebugString() => $"{GetType().Name} at {Address}";
    }
}
