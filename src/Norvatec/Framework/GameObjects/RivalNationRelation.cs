using System;

namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// A rivalry with a country. It keeps a reason byte at Attribute_2, the same offset club
    /// rivalries use.
    /// </summary>
    internal sealed class RivalNationRelation :
        Relation,
        IReasonProvider
    {
        internal RivalNationRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        /// <summary>
        /// Goes through base because the overridden ObjectType setter discards writes. The target
        /// kind becomes Country, and the reason is reset to 0.
        /// </summary>
        internal override void InitializeSubType()
        {
            base.ObjectType = RelationObjectType.Country;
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
            get => RelationSubType.RivalNation;
            set
            {
            }
        }

        internal override RelationObjectType ObjectType
        {
            get => base.ObjectType;
            set
            {
            }
        }
        #endregion
    }
}
