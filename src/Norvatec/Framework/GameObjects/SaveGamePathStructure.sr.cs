namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.IO;

    /// <summary>
    /// Reads the save game's name, folder and file extension from a structure in game memory.
    /// Offsets come from SaveGamePathOffsets. Reads go through the platform's Lifecycle accessor
    /// rather than an entity's Status.
    /// </summary>
    internal class SaveGamePathStructure
    {
        private MemoryAccessor _pointerFollower;
        private SectionLayout2 _sgpsAddressInfo;
        private Address _memoryAddress;

        public SaveGamePathStructure(Address a, IPlatformContext b)
        {
            _pointerFollower = b.Lifecycle;
            _sgpsAddressInfo = b.PlatformInfo.Schema.SaveGamePathOffsets;
            MemoryAddress = a;
        }


        #region Propeties
        internal Address MemoryAddress
        {
            get => _memoryAddress;
            set => _memoryAddress = value;
        }

        /// <summary>
        /// SectionD holds a pointer to the extension text, so one extra dereference is needed. The
        /// name, by contrast, is stored inline at SectionC.
        /// </summary>
        internal string SaveGameFileExtension
        {
            get
            {
                Address fileExtensionAddress = _pointerFollower.ReadPointer(MemoryAddress + _sgpsAddressInfo.SectionD);
                return (_pointerFollower.ReadUtf8String(fileExtensionAddress, true));
            }
        }

        internal string SaveGameName
        {
            get => _pointerFollower.ReadUtf8String(MemoryAddress + _sgpsAddressInfo.SectionC, true);
        }

        internal string SaveGameFolder
        {
            get
            {
                // The folder text starts two pointer widths past the address held at SectionE.
                // That is 16 bytes in a 64-bit process and 8 bytes in a 32-bit one.
                Address saveGamePathAddress = _pointerFollower.ReadPointer(MemoryAddress + _sgpsAddressInfo.SectionE);
                return _pointerFollower.ReadUtf8String(saveGamePathAddress + (2 * _pointerFollower.PointerSize), true);
            }
        }
        #endregion
    }
}
