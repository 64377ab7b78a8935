/*
 * Exposes eight tactic familiarity values as single bytes at offsets defined in
 * TacticFamiliarityLayout, reading and writing each directly through Context.Status. There is no
 * conversion, caching or validation, so callers see and set the bytes exactly as they are in
 * memory.
 */
using Norvatec.Framework.IO;
using static FieldOffsets2;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Unlike the staff attributes, these bytes do not pass through AttributeScaling, so a write
    /// stores the exact number given.
    /// </summary>
    class TacticFamiliarity : BaseObject
    {
        public TacticFamiliarity(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        public byte Formation
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.Formation);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.Formation);
        }

        public byte Mentality
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.Mentality);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.Mentality);
        }

        public byte PassingStyle
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.PassingStyle);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.PassingStyle);
        }

        public byte CreativeFreedom
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.CreativeFreedom);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.CreativeFreedom);
        }

        public byte ClosingDown
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.ClosingDown);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.ClosingDown);
        }

        /// <summary>
        /// TacticalAttributes also has Marking, Tempo and Width, but those sit at literal offsets
        /// in a different block. These are read through this object's own layout.
        /// </summary>
        public byte Marking
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.Marking);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.Marking);
        }

        public byte Tempo
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.Tempo);
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.Tempo);
        }

        public byte Width
        {
            get => Context.Status.ReadByte(Address + TacticFamiliarityLayout.Width);
            // Width is the last of the eight values. A new field needs its own
            // TacticFamiliarityLayout entry.
            set => Context.Status.Write(value, Address + TacticFamiliarityLayout.Width);
        }
    }
}
