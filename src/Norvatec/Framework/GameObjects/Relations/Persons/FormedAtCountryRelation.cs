/*
 * Handles the country-linked twin of the club "formed at" relation: the same record layout, with
 * Country as the object kind. ApplyConversion resets the header fields and leaves the object
 * address as it was. ObjectAddress passes the target straight through, while Period reads the
 * level byte and validates it before writing.
 */
using System;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    internal sealed class FormedAtCountryRelation : Relation, IRelationWithObjectAddress, ICanHaveFormedAtPeriod
    {
        internal FormedAtCountryRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// The level byte set to 1 here is the same byte Period reads, so a freshly converted
        /// record reports (FormedAtPeriod)1 as its period.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteNumberOrReason(0);
            WriteObjectType(RelationObjectType.Country);
            WriteRelationType(RelationType.FormedAtCountry);
            WriteLevel(1);
            WritePermanentOrNationalityInfo((byte)255);
            WriteExtraValue(0);
            WriteExtraFlags(255);
        }

        internal override RelationType Type
        {
            get
            {
                return RelationType.FormedAtCountry;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Country;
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
                // The cast is unchecked, so a level byte written by other code outside the enum's
                // range surfaces as an undefined enum value rather than an error.
                return (FormedAtPeriod)ReadLevel();
            }

            set
            {
                // Only declared periods reach memory. Any other value is silently ignored, so the
                // previous period survives a bad assignment.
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
