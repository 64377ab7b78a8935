/*
 * Maps one club culture entry in game memory to typed properties at fixed offsets. It also answers
 * static questions about culture item types. A static constructor fills four lookup tables once,
 * before first use: which types come from competition objectives, which need an age, which need a
 * minimum number of years, and which refer to another database item of a given kind. Two of the
 * setters, ItemDatabaseId and ItemDatabaseIdType, also rewrite a shared companion byte. Because
 * they share it, the order in which a caller assigns them decides that byte's final value.
 */
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class ClubCultureItem : BaseObject
    {

        /// <summary>
        /// These tables are filled only by the static constructor and only read afterwards, through
        /// the internal static helpers below.
        /// </summary>
        private static HashSet<ClubCultureItemType> CompetitionObjectiveTypes;
        private static HashSet<ClubCultureItemType> TypesRequiringAgeField;
        private static HashSet<ClubCultureItemType> TypesRequiringMinimumYearsField;
        private static Dictionary<ClubCultureItemType, ClubCultureItemDatabaseIdType> CultureTypeToItemReferenceDictionary;

        internal static bool TypeRequiresMinimumYears(ClubCultureItemType type)
        {
            return TypesRequiringMinimumYearsField.Contains(type);
        }

        internal static bool TypeRequiresAge(ClubCultureItemType type)
        {
            return TypesRequiringAgeField.Contains(type);
        }

        internal static bool TypeIsFromCompetitionObjective(ClubCultureItemType type)
        {
            return CompetitionObjectiveTypes.Contains(type);
        }

        internal static bool TypeHasItemReference(ClubCultureItemType type)
        {
            return CultureTypeToItemReferenceDictionary.ContainsKey(type);
        }

        /// <summary>
        /// Returns null for types that have no entry in the reference map, instead of throwing.
        /// Callers can therefore test and fetch in one step.
        /// </summary>
        internal static ClubCultureItemDatabaseIdType? GetItemReferenceTypeForCultureItemType(ClubCultureItemType type)
        {
            if (CultureTypeToItemReferenceDictionary.TryGetValue(type, out ClubCultureItemDatabaseIdType foundReferenceType))
            {
                return foundReferenceType;
            }
            else
            {
                return null;
            }
        }
        public ClubCultureItem(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext) 
        { }

        static ClubCultureItem()
        {
            // Enumerable.Range(1, 34) yields the values 1 through 34 inclusive, so every culture
            // type whose numeric value lies in that range counts as a competition objective.
            CompetitionObjectiveTypes = new HashSet<ClubCultureItemType>(
                Enumerable.Range(1, 34).Select(x => (ClubCultureItemType)x)
            );

            // These six types carry an age in Value, for example a maximum contract length for
            // players over age X.
            TypesRequiringAgeField = new HashSet<ClubCultureItemType>()
            {
                ClubCultureItemType.MaximumOneYearContractsForPlayersOverTheAgeOfX,
                ClubCultureItemType.MaximumTwoYearContractsForPlayersOverTheAgeOfX,
                ClubCultureItemType.MaximumThreeYearContractsForPlayersOverTheAgeOfX,
                ClubCultureItemType.SignPlayersUnderTheAgeOfXForTheFirstTeam,
                ClubCultureItemType.SignPlayersUnderTheAgeOfXForTheFuture,
                ClubCultureItemType.DontSignPlayersOverXAge,
            };

            // Only this type carries a minimum contract length in years.
            TypesRequiringMinimumYearsField = new HashSet<ClubCultureItemType>()
            {
                ClubCultureItemType.MinimumXYearContractsForFirstTeamPlayers
            };

            // Each listed type names the kind of database item that ItemDatabaseId refers to:
            // nation, competition, continent or club. Types missing from this map have no item
            // reference.
            CultureTypeToItemReferenceDictionary = new Dictionary<ClubCultureItemType, ClubCultureItemDatabaseIdType>()
            {
                { ClubCultureItemType.BecomeTheMostReputableTeamInNation, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.SignPlayersOfNationality, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.CannotSignNonNationPlayers, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.CannotSignNonNationGoalkeepers, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.SignPlayersBasedInNation, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.DevelopTheBestYouthSystemInTheCountry, ClubCultureItemDatabaseIdType.Nation },
                { ClubCultureItemType.DevelopDivisionBestYouthSystem, ClubCultureItemDatabaseIdType.Competition },
                { ClubCultureItemType.BeCompetitiveInTheCompetition, ClubCultureItemDatabaseIdType.Competition },
                { ClubCultureItemType.BecomeTheMostReputableTeamInContinent, ClubCultureItemDatabaseIdType.Continent },
                { ClubCultureItemType.FinishAboveClubInTheLeague, ClubCultureItemDatabaseIdType.Club },
            };
        }

        public short ItemDatabaseId
        {
            get
            {
                return GameContext.Processor.GetInt16(MemoryAddress + ClubCultureItemOffset.ItemDatabaseId);
            }
            set
            {
                GameContext.Processor.SetInt16(value, MemoryAddress + ClubCultureItemOffset.ItemDatabaseId);

                // Keeps the companion byte in step with the id. An id of -1 writes 0x7F, and any
                // other id writes 0x00. ItemDatabaseIdType's setter writes the same byte, so the
                // last of the two assignments wins. For example, setting ItemDatabaseId to 5 and
                // then ItemDatabaseIdType to Unset leaves 0x7F.
                UnknownByteItemDatabaseId = value == -1 ? (byte)0x7F : (byte)0x00;
            }
        }

        public byte UnknownByteItemDatabaseId
        {
            get
            {
                return GameContext.Processor.GetByte(MemoryAddress + ClubCultureItemOffset.UnknownByteItemDatabaseId);
            }
            set
            {
                GameContext.Processor.SetByte(value, MemoryAddress + ClubCultureItemOffset.UnknownByteItemDatabaseId);
            }
        }

        public ClubCultureItemDatabaseIdType ItemDatabaseIdType
        {
            get
            {
                // The id type is stored as a signed byte, while Type and SourceType below are read
                // as unsigned bytes.
                return (ClubCultureItemDatabaseIdType)GameContext.Processor.GetSByte(MemoryAddress + ClubCultureItemOffset.ItemDatabaseIdType);
            }
            set
            {
                GameContext.Processor.SetSByte((sbyte)value, MemoryAddress + ClubCultureItemOffset.ItemDatabaseIdType);

                // Mirrors the rule in ItemDatabaseId: Unset writes 0x7F and any other kind writes
                // 0x00 to the same companion byte.
                UnknownByteItemDatabaseId = value == ClubCultureItemDatabaseIdType.Unset ? (byte)0x7F : (byte)0x00;
            }
        }

        public DateTime StartDate
        {
            get
            {
                return GameContext.Processor.GetDateTime(MemoryAddress + ClubCultureItemOffset.StartDate, true, null);
            }
            set
            {
                GameContext.Processor.SetDateTime(value, MemoryAddress + ClubCultureItemOffset.StartDate, false, true);
            }
        }

        public DateTime EndDate
        {
            get
            {
                return GameContext.Processor.GetDateTime(MemoryAddress + ClubCultureItemOffset.EndDate, true, null);
            }
            set
            {
                GameContext.Processor.SetDateTime(value, MemoryAddress + ClubCultureItemOffset.EndDate, false, true);
            }
        }

        /// <summary>
        /// A general integer slot. Its meaning depends on Type; for the age-bearing types it holds
        /// the age.
        /// </summary>
        public int Value
        {
            get
            {
                return GameContext.Processor.GetInt32(MemoryAddress + ClubCultureItemOffset.Value);
            }
            set
            {
                GameContext.Processor.SetInt32(value, MemoryAddress + ClubCultureItemOffset.Value);
            }
        }

        public ClubCultureItemType Type
        {
            get
            {
                return (ClubCultureItemType)GameContext.Processor.GetByte(MemoryAddress + ClubCultureItemOffset.Type);
            }
            set
            {
                GameContext.Processor.SetByte((byte)value, MemoryAddress + ClubCultureItemOffset.Type);
            }
        }

        public byte Importance
        {
            get
            {
                return GameContext.Processor.GetByte(MemoryAddress + ClubCultureItemOffset.Importance);
            }
            set
            {
                GameContext.Processor.SetByte(value, MemoryAddress + ClubCultureItemOffset.Importance);
            }
        }

        public ClubCultureItemSourceType SourceType
        {
            get
            {
                return (ClubCultureItemSourceType)GameContext.Processor.GetByte(MemoryAddress + ClubCultureItemOffset.SourceType);
            }
            set
            {
                GameContext.Processor.SetByte((byte)value, MemoryAddress + ClubCultureItemOffset.SourceType);
            }
        }

        public override string ToString()
        {
            // Labels Value as MaxAge whatever the item's Type is.
            return $@"{this.Type} | Source: {this.SourceType} | ItemDatabaseIdType: {this.ItemDatabaseIdType} | ItemDatabaseId: {this.ItemDatabaseId} | Importance: {this.Importance} | MaxAge: {this.Value} | {this.StartDate} / {this.EndDate}";
        }
    }
}
