/*
 * Views a relation record as a club-linked games-played entry with a raw level. ApplyConversion
 * writes the header fields with this kind's starting values. ObjectAddress and Level then read and
 * write single fields through the base Relation helpers.
 */
using System;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class GamesPlayedRelation : Relation, IRelationWithObjectAddress, IRelationWithLevel
    {
        internal GamesPlayedRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Unlike most kinds in these files, fills the permanent-or-nationality byte with 23 and
        /// the extra value with 7, instead of 255 and 0. The count starts at zero and the level at
        /// 1.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteNumberOrReason(0);
            WriteObjectType(RelationObjectType.Club);
            WriteRelationType(RelationType.GamesPlayed);
            WriteLevel(1);
            WritePermanentOrNationalityInfo((byte)23);
            WriteExtraValue(7);
            WriteExtraFlags(255);
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.GamesPlayed;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Club;
            }
        }

        public Address ObjectAddress
        {
            get
            {
                return ReadObjectAddress();
            }

            set
            {
                WriteObjectAddress(value);
            }
        }

        /// <summary>
        /// Exposes the level byte unvalidated: any value from 0 to 255 is written exactly as given.
        /// </summary>
        public byte Level
        {
            get
            {
                return ReadLevel();
            }

            set
            {
                WriteLevel(value);
            }
        }
    }
}
