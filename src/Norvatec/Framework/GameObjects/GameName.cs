/*
 * Reads and writes a length-prefixed text record in game memory through GameContext.IO, with every
 * offset taken from MemoryAddress. MemoryAddress points at the length field. Three int header
 * fields sit before it at negative offsets. The text bytes are read inline, starting four bytes
 * after it.
 */
namespace Norvatec.Framework.GameObjects
{
    using System;
    using System.Text;
    using Norvatec.Framework.IO;

    internal class GameName : BaseObject
    {
        /// <summary>
        /// The negative offsets place the size, gender and reference-count ints 12, 8 and 4 bytes
        /// before the length field.
        /// </summary>
        private const int _objectSizeOffset = -12;
        private const int _genderOffset = -8;
        private const int _referenceCountOffset = -4;
        private const int _stringLengthOffset = 0;
        private const int _stringPtrOffset = 4;

        public GameName(Address address, GameContext gameContext)
            : base(address, gameContext)
        {
        }

        internal int ObjectSize
        {
            get => GameContext.IO.GetInt(MemoryAddress + _objectSizeOffset);
            set => GameContext.IO.SetInt(value, MemoryAddress + _objectSizeOffset);
        }

        internal int Gender
        {
            get => GameContext.IO.GetInt(MemoryAddress + _genderOffset);
            set => GameContext.IO.SetInt(value, MemoryAddress + _genderOffset);
        }

        internal int NumberOfReferences
        {
            get => GameContext.IO.GetInt(MemoryAddress + _referenceCountOffset);
            set => GameContext.IO.SetInt(value, MemoryAddress + _referenceCountOffset);
        }

        internal int StringLength
        {
            get => GameContext.IO.GetInt(MemoryAddress + _stringLengthOffset);
            set => GameContext.IO.SetInt(value, MemoryAddress + _stringLengthOffset);
        }

        /// <summary>
        /// Each access rereads StringLength and then decodes that many bytes as UTF-8. The length
        /// counts bytes, not characters, so a length of 4 can decode to fewer than 4 characters.
        /// </summary>
        internal string String => Encoding.UTF8.GetString(GameContext.IO.GetBytes(MemoryAddress + _stringPtrOffset, StringLength));

        /// <summary>
        /// Each part of this text is a separate memory read, so the fields are not read as one
        /// snapshot.
        /// </summary>
        public override string ToString() => $"{ObjectSize} - Gender: {Gender} - Used:{NumberOfReferences} times - Length: {StringLength} - {String}";
    }
}
