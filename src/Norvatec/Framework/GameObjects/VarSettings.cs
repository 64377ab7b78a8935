using System;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// VAR settings that apply from a given date. Type is kept as a raw byte, with no enum mapping
    /// here.
    /// </summary>
    internal partial class VarSettings : BaseObject
    {

        public VarSettings(Address a, IGameEntity p)
            : base(a, p)
        {

        }

        /// <summary>
        /// Gets the from date
        /// </summary>
        public DateTime FromDate
        {
            get => Context.Status.ReadDate(Address + (int)Schema.VarSettingsOffsets.FromDate);
            set => Context.Status.WriteDate(value, Address + (int)Schema.VarSettingsOffsets.FromDate);
        }
        /// <summary>
        /// the type
        /// </summary>
        public byte Type
        {
            get => Context.Status.ReadByte(Address + (int)Schema.VarSettingsOffsets.Type);
            set => Context.Status.WriteByte(value, Address + (int)Schema.VarSettingsOffsets.Type);
        }

        /// <summary>
        /// Gets the tv matches only
        /// </summary>
        public bool TvMatchesOnly
        {
            // Only a byte of exactly 1 reads as true; the setter writes 1 or 0.
            get => Context.Status.ReadByte(Address + (int)Schema.VarSettingsOffsets.TvMatchesOnly) == 1;
            set => Context.Status.WriteByte(value ? (byte)1 : (byte)0, Address + (int)Schema.VarSettingsOffsets.TvMatchesOnly);
        }
    }
}
