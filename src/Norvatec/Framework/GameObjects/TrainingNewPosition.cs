/*
 * Wraps a record for training a player in a new position. It holds a 16-bit role, a position byte
 * and a value byte at schema offsets, plus single bytes at fixed offsets 4, 6, 8 and 11 with no
 * schema entry. A static table maps each position to the roles it allows.
 */
using System;
using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects
{
	class TrainingNewPosition : BaseObject
	{
	    public TrainingNewPosition(IO.Address address, IGameEntity memory) : base(address, memory)
	    {
	    }


        /// <summary>
        /// Validity depends only on the position byte being a value defined in NewPosition. Role
        /// and Value are not checked.
        /// </summary>
        internal override bool IsValid() => Enum.IsDefined(typeof(NewPosition), this.Position);

        public PositionRole Role
        {
            get => (PositionRole)this.Context.Status.ReadInt16(this.Address + this.Schema.TrainingNewPosition.Role);
            set => this.Context.Status.WriteInt16((short)value, this.Address + this.Schema.TrainingNewPosition.Role);
        }

        public NewPosition Position
        {
            get => (NewPosition)this.Context.Status.ReadUInt8(this.Address + this.Schema.TrainingNewPosition.Position);
            // The value is cast through int to a byte, so only the low 8 bits of the enum value
            // are written.
            set => this.Context.Status.WriteUInt8((byte)(int)value, this.Address + this.Schema.TrainingNewPosition.Position);
        }

        public byte Value
	    {
            get => this.Context.Status.ReadUInt8(this.Address + this.Schema.TrainingNewPosition.Value);
            set => this.Context.Status.WriteUInt8(value, this.Address + this.Schema.TrainingNewPosition.Value);
        }

        /// <summary>
        /// These four bytes use raw offsets inside the record, not Schema entries, so a change to
        /// the record layout must be applied here by hand.
        /// </summary>
        public byte UnkByte1
        {
            get => this.Context.Status.ReadUInt8(this.Address + 4);
            set => this.Context.Status.WriteUInt8(value, this.Address + 4);
        }

        public byte UnkByte2
        {
            get => this.Context.Status.ReadUInt8(this.Address + 6);
            set => this.Context.Status.WriteUInt8(value, this.Address + 6);
        }

        public byte UnkByte3
        {
            get => this.Context.Status.ReadUInt8(this.Address + 8);
            set => this.Context.Status.WriteUInt8(value, this.Address + 8);
        }

        public byte UnkByte4_Acabado
        {
            get => this.Context.Status.ReadUInt8(this.Address + 11);
            set => this.Context.Status.WriteUInt8(value, this.Address + 11);
        }

        /// <summary>
        /// Gives text like "ST = 15": the position's enum name and the stored value.
        /// </summary>
        public override string ToString() => this.Position + " = " + this.Value;

        /// <summary>
        /// A new dictionary and new lists are built on every call, so a caller can change the
        /// result without affecting other callers. Many roles appear under several positions:
        /// WingBack is listed for DR, DL, WBR and WBL, and Trequartista for both AMC and ST. A role
        /// therefore does not identify a single position. Mirrored positions such as MR and ML hold
        /// equal but separate lists.
        /// </summary>
        internal static Dictionary<NewPosition, IList<PositionRole>> PositionRoleBelonging()
        {
            return new Dictionary<NewPosition, IList<PositionRole>>
            {
                {NewPosition.GK, new List<PositionRole>{PositionRole.Goalkeeper, PositionRole.SweeperKeeper}},
                {NewPosition.SW, new List<PositionRole> {PositionRole.Sweeper, PositionRole.Libero}},
                {NewPosition.DR, new List<PositionRole> {PositionRole.FullBack, PositionRole.WingBack, PositionRole.NoNonsenseFullBack, PositionRole.CompleteWingBack, PositionRole.InvertedWingBack}},
                {NewPosition.DL, new List<PositionRole> {PositionRole.FullBack, PositionRole.WingBack, PositionRole.NoNonsenseFullBack, PositionRole.CompleteWingBack, PositionRole.InvertedWingBack}},
                {NewPosition.DC, new List<PositionRole> {PositionRole.NoNonsenseCentreBack, PositionRole.CentralDefender, PositionRole.BallPlayingDefender}},
                {NewPosition.WBR, new List<PositionRole> {PositionRole.WingBack, PositionRole.CompleteWingBack, PositionRole.InvertedWingBack}},
                {NewPosition.WBL, new List<PositionRole> {PositionRole.WingBack, PositionRole.CompleteWingBack, PositionRole.InvertedWingBack}},
                {NewPosition.DM, new List<PositionRole> {PositionRole.DefensiveMidfielder, PositionRole.DeepLyingPlaymaker, PositionRole.BallWinningMidfielder, PositionRole.AnchorMan, PositionRole.HalfBack, PositionRole.Regista, PositionRole.RoamingPlaymaker}},
                {NewPosition.MR, new List<PositionRole> {PositionRole.WideMidfielder, PositionRole.Winger, PositionRole.DefensiveWinger, PositionRole.WidePlaymaker}},
                {NewPosition.ML, new List<PositionRole> {PositionRole.WideMidfielder, PositionRole.Winger, PositionRole.DefensiveWinger, PositionRole.WidePlaymaker}},
                {NewPosition.MC, new List<PositionRole> {PositionRole.CentralMidfielder, PositionRole.DeepLyingPlaymaker, PositionRole.BoxToBoxMidfielder, PositionRole.AdvancedPlaymaker, PositionRole.BallWinningMidfielder, PositionRole.RoamingPlaymaker}},
                {NewPosition.AMR, new List<PositionRole> {PositionRole.Winger, PositionRole.AdvancedPlaymaker, PositionRole.InsideForward, PositionRole.Raumdeuter, PositionRole.InvertedWinger}},
                {NewPosition.AML, new List<PositionRole> {PositionRole.Winger, PositionRole.AdvancedPlaymaker, PositionRole.InsideForward, PositionRole.Raumdeuter, PositionRole.InvertedWinger}},
                {NewPosition.AMC, new List<PositionRole> {PositionRole.AttackingMidfielder, PositionRole.AdvancedPlaymaker, PositionRole.Trequartista, PositionRole.ShadowStriker, PositionRole.Enganche}},
                {NewPosition.ST, new List<PositionRole> {PositionRole.TargetMan, PositionRole.Poacher, PositionRole.AdvancedForward, PositionRole.CompleteForward, PositionRole.DeepLyingForward, PositionRole.PressingForward, PositionRole.Trequartista, PositionRole.FalseNine}}
            };
        }
    }
}
