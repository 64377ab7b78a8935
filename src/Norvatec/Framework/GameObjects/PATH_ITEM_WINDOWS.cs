namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.IO;

    /// <summary>
    /// PATH_ITEM is a struct used to store file paths.
    /// The struct is used multiple times! As this occurances
    /// all add up to huge memory values we need to observe these structs.
    /// This structure is used only for windows app.
    /// </summary>
    internal class PATH_ITEM_WINDOWS
    {
        private readonly GameIO _io;
        private readonly Address _memoryAddress;

        /// <summary>
        /// Holds GameIO directly rather than a GameContext. Nothing is read until Path is accessed.
        /// </summary>
        public PATH_ITEM_WINDOWS(Address memoryAddress, GameIO gameIO)
        {
            _memoryAddress = memoryAddress;
            _io = gameIO;
        }

        /// <summary>
        /// The path text begins 16 bytes past the item's address. It is re-read from memory on
        /// every call, including through ToString.
        /// </summary>
        public string Path => _io.GetString(MemoryAddress + 16);

        public Address MemoryAddress => _memoryAddress;

        public override string ToString() => Path;
    }
}
