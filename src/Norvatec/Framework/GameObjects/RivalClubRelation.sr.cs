using System;

namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.GameObjects.Relations;
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// A rivalry with a club. It carries an extra reason byte at Attribute_2, whose values are
    /// described by RelationRivalClubsReasons.
    /// </summary>
    internal sealed class RivalClubRelation :
        Relation,
        IReasonProvider,
        IObjectAddress,
        ILevel,
        IReason
    {
        internal RivalClubRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        /// <summary>
        /// Writes the target kind through base because this class's ObjectType setter ignores
        /// writes. The target kind becomes Club, and the reason is cleared to 0.
        /// </summary>
        internal override void InitializeSubType()
        {
            base.ObjectType = RelationObjectType.Club;
            Reason = 0;
        }

        public byte Reason
        {
            get => Context.Status.ReadByte(Address + Schema.RelationOffsets.Attribute_2);
            set => Context.Status.WriteByte(value, Address + Schema.RelationOffsets.Attribute_2);
        }

        public Type GetReasonType(bool flag)
            => typeof(RelationRivalClubsReasons);

        #region Propeties
        internal override RelationSubType SubType
        {
            get => RelationSubType.RivalClub;
            set
            {
            }
        }

        internal override RelationObjectType ObjectType
        {
            get => RelationObjectType.Club;
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// Reset gives level 1 and no reason. The rival's address is kept.
        /// </summary>
        internal override void ApplyConversion() => WriteDefaults(1);

        internal override RelationType Type => RelationType.RivalClub;

        Address IObjectAddress.ObjectAddress { get => ObjectAddress; set => ObjectAddress = value; }

        public byte Level { get => ReadLevel(); set => WriteLevel(value); }

        short IReason.Reason { get => ReadNumberOrReason(); set => WriteNumberOrReason(value); }
    }
}
