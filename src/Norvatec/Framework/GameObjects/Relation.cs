using System;
using Norvatec.Framework.IO;
using Newtonsoft.Json;
using Norvatec.Framework.GameObjects.Relations;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Base for one fixed-size relation record in game memory. Every field is read or written at a
    /// schema offset from Address, so the object holds no state of its own beyond that address.
    /// </summary>
    internal abstract partial class Relation : BaseObject
    {
        internal Relation(Address a, IGameEntity b) : base(a, b)
        {
        }


        /// <summary>
        /// The subtype that the stored type and level make; a write takes only a subtype of the
        /// record's own kind. The kind of a record changes only through CreateSubTypeRelation,
        /// which writes the type byte.
        /// </summary>
        internal virtual RelationSubType SubType { get => ReadSubType(); set => WriteSubType(value); }

        #region Propeties
        /// <summary>
        /// Points to the person, club or nation the relation is about. ObjectType tells which of
        /// these it is.
        /// </summary>
        internal virtual Address ObjectAddress
        {
            get => Context.Status.ReadPointer(Address + Schema.RelationOffsets.Object);
            set => Context.Status.WritePointer(value, Address + Schema.RelationOffsets.Object);
        }

        /// <summary>
        /// The setter is private because only CreateSubTypeRelation writes this byte. That keeps
        /// the byte consistent with the wrapper class chosen for the record, which may give its
        /// kind without reading it.
        /// </summary>
        internal virtual RelationType Type
        {
            get => (RelationType)Context.Status.ReadByte(Address + Schema.RelationOffsets.DataType);
            private set => Context.Status.WriteByte((byte)value, Address + Schema.RelationOffsets.DataType);
        }

        internal virtual RelationObjectType ObjectType
        {
            get => (RelationObjectType)Context.Status.ReadByte(Address + Schema.RelationOffsets.ObjectType);
            set => Context.Status.WriteByte((byte)value, Address + Schema.RelationOffsets.ObjectType);
        }

        internal virtual byte Value
        {
            get => Context.Status.ReadByte(Address + Schema.RelationOffsets.Attribute);
            set => Context.Status.WriteByte(value, Address + Schema.RelationOffsets.Attribute);
        }
        #endregion

        internal virtual void InitializeSubType()
        {
        }

        /// <summary>
        /// Turns this record's memory into another subtype. It builds the matching wrapper over the
        /// same Address, writes the stored type byte, resets the record to that kind's defaults and
        /// writes the subtype, and then lets the subtype reset its own fields. This throws for
        /// LeagueRegistration, because GetRelationType does.
        /// </summary>
        internal Relation CreateSubTypeRelation(RelationSubType subType)
        {
            var relation = CreateRelation(subType, Address, Context);
            var relationType = GetRelationType(subType);
            relation.Type = relationType;
            relation.ApplyConversion();
            relation.SubType = subType;
            relation.InitializeSubType();
            return relation;
        }

        /// <summary>
        /// Maps a detailed subtype to the coarser type byte kept in memory. All age-range variants
        /// share one stored type, and so do all competition registrations. Subtypes with no case
        /// here return LikesPerson.
        /// </summary>
        internal static RelationType GetRelationType(RelationSubType subType)
        {
            switch (subType)
            {
                case RelationSubType.LikesPerson:
                    return RelationType.LikesPerson;
                case RelationSubType.DeslikesPerson:
                    return RelationType.DeslikesPerson;
                case RelationSubType.LikesClub:
                    return RelationType.LikesClub;
                case RelationSubType.DeslikesClub:
                    return RelationType.DeslikesClub;
                case RelationSubType.RivalClub:
                    return RelationType.RivalClub;
                case RelationSubType.RivalNation:
                    return RelationType.RivalNation;
                case RelationSubType.UEFARegistration:
                    return RelationType.CompetitionRegistration;
                case RelationSubType.FormedAtCountry_0_21:
                case RelationSubType.FormedAtCountry_15_21:
                case RelationSubType.FormedAtCountry_18_23:
                    return RelationType.FormedAtCountry;
                case RelationSubType.OtherNationality:
                    return RelationType.OtherNationality;
                case RelationSubType.FormedAtClub_0_21:
                case RelationSubType.FormedAtClub_15_21:
                case RelationSubType.FormedAtClub_18_23:
                case RelationSubType.FormedAtClub_0_17:
                case RelationSubType.FormedAtClub_15_21_IgnoreLoans:
                    return RelationType.FormedAtClub;
                case RelationSubType.SquadRegistration:
                    return RelationType.CompetitionRegistration;
                case RelationSubType.LibertadoresRegistration:
                    return RelationType.CompetitionRegistration;
                case RelationSubType.ClubWorldChampionshipRegistration:
                    return RelationType.CompetitionRegistration;
                // LeagueRegistration has no stored type in this mapping, so asking for it throws
                // instead of writing a value.
                case RelationSubType.LeagueRegistration:
                    throw new Exception("LEAGUE REGISTRATION");
                case RelationSubType.GamesPlayed:
                    return RelationType.GamesPlayed;
                case RelationSubType.PlayedUEFAGame:
                    return RelationType.PlayedUEFAGame;
                case RelationSubType.InternationalWithdrawal:
                    return RelationType.InternationalWithdrawal;
                case RelationSubType.RetiredFromInternationalFootball:
                    return RelationType.RetiredFromInternationalFootball;
                case RelationSubType.DevelopedAtCountry:
                    return RelationType.DevelopedAtCountry;
            }
            return RelationType.LikesPerson;
        }

        #region Static methods
        /// <summary>
        /// The byte at DataType is the stored relation type, which picks the wrapper.
        /// </summary>
        internal static Relation ReadRelation(Address offset, IGameEntity helper)
        {
            return RelationsFactory.CreateInstanceForType(
                (RelationType)helper.Status.ReadByte(offset + helper.Context.PlatformInfo.Schema.RelationOffsets.DataType)
                , offset
                , (GameContext)helper
                );
        }

        /// <summary>
        /// The wrapper of the subtype's stored type. Unknown gets UnknownTypeRelation, which
        /// discards writes, so records it does not recognise can be read but are never changed.
        /// </summary>
        internal static Relation CreateRelation(RelationSubType subType, Address offset, IGameEntity helper)
        {
            switch (subType)
            {
                case RelationSubType.LeagueRegistration:
                    return new LeagueRegistrationRelation(offset, helper);
                case RelationSubType.Unknown:
                    return new UnknownTypeRelation(offset, helper);
                default:
                    return RelationsFactory.CreateInstanceForType(GetRelationType(subType), offset, (GameContext)helper);
            }
        }

        internal static bool IsSameRelation(Relation r1, Relation r2)
        {
            if (r1 == null || r2 == null)
                return false;
            if (r1.Address == r2.Address)
                return false;

            Address firstAddress = r1.Address;
            Address secondAddress = r2.Address;
            IGameEntity context = r1.Context;
            uint size = (uint)context.Context.PlatformInfo.Schema.RelationOffsets.Size;

            byte[] firstData = r1.Context.Status.ReadDefaultBytes(firstAddress, size);
            byte[] secondData = r1.Context.Status.ReadDefaultBytes(secondAddress, size);
            r1.Context.Status.WriteBytes(firstData, secondAddress);
            r1.Context.Status.WriteBytes(secondData, firstAddress);
            return true;
        }
        #endregion
    }
}
