using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class MedicalAttributes : BaseObject
    {
        public MedicalAttributes(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        #region Medical Player Attributes

        /// <summary>
        /// The value for Sports Science for the player
        /// </summary>
        public sbyte SportsScience
        {
            // The stored byte is scaled down on read and scaled up on write. The property
            // therefore exposes the scaled value, not the raw stored one.
            get { return AttributeScaling.ScaleDownPositive(Context.Status.ReadSByte(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.SportsScience)); }
            set { Context.Status.WriteSByte(AttributeScaling.ScaleUp(value), Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.SportsScience); }
        }

        #endregion
    }
}
