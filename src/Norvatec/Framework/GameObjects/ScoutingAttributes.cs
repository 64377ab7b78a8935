using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Scouting skills are stored in a scaled form. Getters scale down and setters scale up, so
    /// callers work on the shown scale, never the raw byte. Offsets come from the fixed
    /// FieldOffsets2 table, not from the version-specific schema.
    /// </summary>
    internal class ScoutingAttributes : BaseObject
    {
        public ScoutingAttributes(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties

        public sbyte JudgingPlayerData
        {
            get => AttributeScaling.ScaleDownPositive
                (
                    Context.Status.ReadSByte(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerData)
                );
            set => Context.Status.WriteSByte
                (
                    AttributeScaling.ScaleUp(value),
                    Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.JudgingPlayerData
                );
        }

        public sbyte JudgingTeamData
        {
            get => AttributeScaling.ScaleDownPositive
                (
                    Context.Status.ReadSByte(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.JudgingTeamData)
                );
            set => Context.Status.WriteSByte
                (
                    AttributeScaling.ScaleUp(value),
                    Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.JudgingTeamData
                );
        }

        public sbyte PresentingData
        {
            get => AttributeScaling.ScaleDownPositive
                (
                    Context.Status.ReadSByte(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.PresentingData)
                );
            set => Context.Status.WriteSByte
                (
                    AttributeScaling.ScaleUp(value),
                    Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.PresentingData
                );
        }
        #endregion
    }
}
