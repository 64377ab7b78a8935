/*
 * Turns a relation record at a game memory address into a club-linked "formed at" entry and gives
 * typed access to it. ApplyConversion overwrites the record's header fields with fixed values and
 * leaves the object address alone. The properties then read and write single fields through the
 * base Relation helpers. The level byte holds the period, so Period and any level write share that
 * one byte.
 */
using System;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class FormedAtClubRelation : Relation, IRelationWithObjectAddress, ICanHaveFormedAtPeriod
    {
        internal FormedAtClubRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Writes level 1, so Period then reads back as (FormedAtPeriod)1. The object address is
        /// not written, so a converted record keeps whatever target it already had.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteNumberOrReason(0);
            WriteObjectType(RelationObjectType.Club);
            WriteRelationType(RelationType.FormedAtClub);
            WriteLevel(1);
            WritePermanentOrNationalityInfo((byte)255);
            WriteExtraValue(0);
            WriteExtraFlags(255);
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.FormedAtClub;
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

        public FormedAtPeriod Period
        {
            get
            {
                // Casts the raw byte with no check, so a level byte outside the enum comes back as
                // an undefined FormedAtPeriod value.
                return (FormedAtPeriod)ReadLevel();
            }

            set
            {
                // An undefined period is dropped with no error and no write, so the stored period
                // stays as it was. For example, (FormedAtPeriod)200 is ignored unless 200 is a
                // declared member.
                if (Enum.IsDefined(typeof(FormedAtPeriod), value))
                {
                    WriteLevel((byte)value);
                }
            }
        }

        /// <summary>
        /// The level byte holds the period, so the value is held in this object only and never
        /// written to game memory.
        /// </summary>
        private byte value;

        internal override byte Value { get => value; set => this.value = value; }
    }
}
