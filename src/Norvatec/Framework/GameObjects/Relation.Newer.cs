using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The members that the newer relation classes reach their record through: the object it points
    /// at, a number-or-reason short, the kind of object and of relation, a level byte, a
    /// permanent-or-nationality byte and two more fields. The subtype of the older callers is read
    /// from the same record: an age range or a registration is kept in the level byte.
    /// </summary>
    partial class Relation
    {
        /// <summary>
        /// The level byte of each subtype that shares its stored type with others; every other
        /// subtype is its type alone.
        /// </summary>
        private static readonly Dictionary<RelationSubType, byte> LevelOfSubType = new Dictionary<RelationSubType, byte>
        {
            { RelationSubType.FormedAtClub_15_21, 1 },
            { RelationSubType.FormedAtClub_0_21, 2 },
            { RelationSubType.FormedAtClub_18_23, 3 },
            { RelationSubType.FormedAtClub_0_17, 4 },
            { RelationSubType.FormedAtClub_15_21_IgnoreLoans, 5 },
            { RelationSubType.FormedAtCountry_15_21, 1 },
            { RelationSubType.FormedAtCountry_0_21, 2 },
            { RelationSubType.FormedAtCountry_18_23, 3 },
            { RelationSubType.UEFARegistration, (byte)PlayerRegistrationType.UEFARegistration },
            { RelationSubType.SquadRegistration, (byte)PlayerRegistrationType.SquadRegistration },
            { RelationSubType.LibertadoresRegistration, (byte)PlayerRegistrationType.LibertadoresRegistration },
            { RelationSubType.ClubWorldChampionshipRegistration, (byte)PlayerRegistrationType.ClubWorldChampionshipRegistration },
        };

        /// <summary>
        /// The subtype of this kind whose level the record holds, or the kind's one subtype;
        /// Unknown when neither fits.
        /// </summary>
        private RelationSubType ReadSubType()
        {
            var type = Type;
            var byLevel = LevelOfSubType.Where(pair => GetRelationType(pair.Key) == type).ToList();
            if (byLevel.Count > 0)
            {
                var level = ReadLevel();
                return byLevel.Where(pair => pair.Value == level).Select(pair => pair.Key).DefaultIfEmpty(RelationSubType.Unknown).First();
            }

            return System.Enum.GetValues<RelationSubType>()
                .Where(subType => subType != RelationSubType.Unknown && subType != RelationSubType.LeagueRegistration)
                .Where(subType => GetRelationType(subType) == type)
                .DefaultIfEmpty(RelationSubType.Unknown).First();
        }

        /// <summary>
        /// Writes the level of a subtype of this kind; any other subtype leaves the record as it is.
        /// </summary>
        private void WriteSubType(RelationSubType value)
        {
            if (LevelOfSubType.TryGetValue(value, out var level) && GetRelationType(value) == Type)
            {
                WriteLevel(level);
            }
        }

        protected Address ReadObjectAddress() => GameContext.Memory.ReadPointer(MemoryAddress + FieldOffsets2.RelationOffsets.ObjectAddress);

        protected void WriteObjectAddress(Address value) => GameContext.Memory.WritePointer(value, MemoryAddress + FieldOffsets2.RelationOffsets.ObjectAddress);

        protected short ReadNumberOrReason() => GameContext.Memory.ReadInt16(MemoryAddress + FieldOffsets2.RelationOffsets.NumberOrReason);

        protected void WriteNumberOrReason(short value) => GameContext.Memory.WriteInt16(value, MemoryAddress + FieldOffsets2.RelationOffsets.NumberOrReason);

        protected void WriteObjectType(RelationObjectType value) => GameContext.Memory.WriteByte((byte)value, MemoryAddress + FieldOffsets2.RelationOffsets.ObjectType);

        protected void WriteRelationType(RelationType value) => GameContext.Memory.WriteByte((byte)value, MemoryAddress + FieldOffsets2.RelationOffsets.RelationType);

        protected byte ReadLevel() => GameContext.Memory.ReadByte(MemoryAddress + FieldOffsets2.RelationOffsets.Level);

        protected void WriteLevel(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.Level);

        protected byte ReadPermanentOrNationalityInfo() => GameContext.Memory.ReadByte(MemoryAddress + FieldOffsets2.RelationOffsets.PermanentOrNationalityInfo);

        protected void WritePermanentOrNationalityInfo(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.PermanentOrNationalityInfo);

        protected void WriteUnknown1(short value) => GameContext.Memory.WriteInt16(value, MemoryAddress + FieldOffsets2.RelationOffsets.Unknown1);

        protected void WriteUnknown2(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.Unknown2);

        /// <summary>
        /// The reset that most kinds make: no number or reason, this kind's codes, level 1, the given
        /// permanent-or-nationality byte and the two trailing fields cleared. The object is kept.
        /// </summary>
        protected void WriteDefaults(byte permanentOrNationalityInfo)
        {
            WriteNumberOrReason(0);
            WriteObjectType(ObjectType);
            WriteRelationType(Type);
            WriteLevel(1);
            WritePermanentOrNationalityInfo(permanentOrNationalityInfo);
            WriteUnknown1(0);
            WriteUnknown2(0xFF);
        }

        protected void WriteExtraValue(short value) => WriteUnknown1(value);

        protected void WriteExtraFlags(byte value) => WriteUnknown2(value);

        protected void WriteUnknownThree(short value) => WriteUnknown1(value);

        protected void WriteUnknownFour(byte value) => WriteUnknown2(value);
    }
}
