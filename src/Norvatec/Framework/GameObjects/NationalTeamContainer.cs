/*
 * Exposes a nation's record in game memory as typed properties, each of which reads or writes
 * through GameContext.IO at an offset. NationStructure offsets apply directly to MemoryAddress.
 * Attendance, colours and kits go through FirstV, a pointer stored in the record. List properties
 * wrap memory lists in ValueList or ValueWithSizeList. Several of them copy the items into a new
 * List, so adding or removing items in a returned list does not change game memory.
 */
namespace Norvatec.Framework.GameObjects
{
    using System.Collections.Generic;
    using System.Linq;
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;
    using Color = Color2;

    internal class NationalTeamContainer : BaseObject
    {
        public NationalTeamContainer(Address memoryAddress, GameContext gameContext)
           : base(memoryAddress, gameContext)
        {
        }

        public override int Id => GameContext.IO.GetInt(MemoryAddress + NationStructure.IdLocation);

        /// <summary>
        /// Dereferenced on every use, not cached, so each attendance, colour or kit access first
        /// does one pointer read and sees the current pointer value.
        /// </summary>
        private Address FirstV => GameContext.IO.GetPointer(MemoryAddress + CountrySubStructures.PointerToKits);

        /// <summary>
        /// These four methods return the addresses of lists embedded in the record rather than
        /// wrapping them, so the caller chooses the list type to read them with.
        /// </summary>
        internal Address GetTeamsListAddress() => MemoryAddress + CountrySubStructures.TeamsList;

        internal Address GetCoachesListAddress() => MemoryAddress + CountrySubStructures.NatCoachesList;

        internal Address GetPhysioListAddress() => MemoryAddress + CountrySubStructures.NatPhysioList;

        internal Address GetRelationsAddress() => MemoryAddress + CountrySubStructures.RelationsList;

        /// <summary>
        /// Builds a new Nation wrapper around the stored pointer on each access, so two reads give
        /// separate objects.
        /// </summary>
        internal Nation Nation => new Nation(GameContext.IO.GetPointer(MemoryAddress + NationStructure.NationalityPointer), GameContext);

        public int MaximumAttendance
        {
            get => GameContext.IO.GetInt(FirstV + CountrySubStructures.MaximumAttendance);
            set => GameContext.IO.SetInt(value, FirstV + CountrySubStructures.MaximumAttendance);
        }

        public int AverageAttendance
        {
            get => GameContext.IO.GetInt(FirstV + CountrySubStructures.AverageAttendance);
            set => GameContext.IO.SetInt(value, FirstV + CountrySubStructures.AverageAttendance);
        }

        public int MinimumAttendance
        {
            get => GameContext.IO.GetInt(FirstV + CountrySubStructures.MinimumAttendance);
            set => GameContext.IO.SetInt(value, FirstV + CountrySubStructures.MinimumAttendance);
        }

        /// <summary>
        /// Color here is the Color2 alias set by the using directive at the top.
        /// </summary>
        public Color ForegroundColor
        {
            get => GameContext.IO.GetColor(FirstV + CountrySubStructures.ParentForegroundColor);
            set => GameContext.IO.SetColor(value, FirstV + CountrySubStructures.ParentForegroundColor);
        }

        public Color BackgroundColor
        {
            get => GameContext.IO.GetColor(FirstV + CountrySubStructures.ParentBackgroundColor);
            set => GameContext.IO.SetColor(value, FirstV + CountrySubStructures.ParentBackgroundColor);
        }

        /// <summary>
        /// Passes element size 0, unlike the ValueList calls below, which pass a structure size.
        /// JsonIgnore keeps this list out of Newtonsoft serialization.
        /// </summary>
        [JsonIgnore]
        public ValueWithSizeList<KitAndColours> KitsAndColours => new ValueWithSizeList<KitAndColours>(FirstV + CountrySubStructures.ParentKitsList, 0, GameContext);

        public sbyte MaxYouthAge
        {
            get => GameContext.IO.GetSByte(MemoryAddress + NationStructure.MaxYouthAge);
            set => GameContext.IO.SetSByte(value, MemoryAddress + NationStructure.MaxYouthAge);
        }

        public short YearAffiliatedFIFA
        {
            get => GameContext.IO.GetShort(MemoryAddress + NationStructure.YearAffiliatedToFifa);
            set => GameContext.IO.SetShort(value, MemoryAddress + NationStructure.YearAffiliatedToFifa);
        }

        public short YearAffiliatedToFederation
        {
            get => GameContext.IO.GetShort(MemoryAddress + NationStructure.YearAffiliatedToFederation);
            set => GameContext.IO.SetShort(value, MemoryAddress + NationStructure.YearAffiliatedToFederation);
        }

        public short YearAssociationFormed
        {
            get => GameContext.IO.GetShort(MemoryAddress + NationStructure.YearAssociationFormed);
            set => GameContext.IO.SetShort(value, MemoryAddress + NationStructure.YearAssociationFormed);
        }

        public sbyte FaPatience
        {
            get => GameContext.IO.GetSByte(MemoryAddress + NationStructure.FaPatience);
            set => GameContext.IO.SetSByte(value, MemoryAddress + NationStructure.FaPatience);
        }

        public byte YouthRating
        {
            get => GameContext.IO.GetByte(MemoryAddress + NationStructure.YouthRating);
            set => GameContext.IO.SetByte(value, MemoryAddress + NationStructure.YouthRating);
        }

        public byte ForeignManagerLikelihood
        {
            get => GameContext.IO.GetByte(MemoryAddress + NationStructure.ForeignManagerLikelyhood);
            set => GameContext.IO.SetByte(value, MemoryAddress + NationStructure.ForeignManagerLikelyhood);
        }

        public byte FaFinancialPower
        {
            get => GameContext.IO.GetByte(MemoryAddress + NationStructure.FaFinancialPower);
            set => GameContext.IO.SetByte(value, MemoryAddress + NationStructure.FaFinancialPower);
        }

        public byte FIFAPosition
        {
            get => GameContext.IO.GetByte(MemoryAddress + NationStructure.FifaPosition);
            set => GameContext.IO.SetByte(value, MemoryAddress + NationStructure.FifaPosition);
        }

        /// <summary>
        /// The value is stored as 16 bits but exposed as int. In an unchecked context, the setter's
        /// cast wraps out-of-range values, so 40000 is stored and read back as -25536.
        /// </summary>
        public int FIFAScore
        {
            get => GameContext.IO.GetShort(MemoryAddress + NationStructure.FifaScore);
            set => GameContext.IO.SetShort((short)value, MemoryAddress + NationStructure.FifaScore);
        }

        /// <summary>
        /// The structure's Size is used as the stride between items, and the items are copied into
        /// a new List on every access.
        /// </summary>
        [JsonIgnore]
        public List<ContinentTransferPreference> ContinentTransferPreferences => new ValueList<ContinentTransferPreference>(MemoryAddress + NationStructure.ContinentTransferLimitationsList, (int)ContinentTransferPreferenceStructure.Size, GameContext).ToList();

        [JsonIgnore]
        public List<NationTransferPreference> NationTransferPreferences => new ValueList<NationTransferPreference>(MemoryAddress + NationStructure.NationTransferLimitationsList, (int)NationTransferPreferenceStructure.Size, GameContext).ToList();

        [JsonIgnore]
        public List<RegionTransferPreference> RegionTransferPreferences => new ();

        [JsonIgnore]
        public ValueWithSizeList<NationalTeam> Teams => new ValueWithSizeList<NationalTeam>(MemoryAddress + NationStructure.NationalTeamsList, 0, GameContext);

        /// <summary>
        /// Uses a fixed element size of 4. Because it has no JsonIgnore, this list is read from
        /// memory whenever the object is serialized.
        /// </summary>
        public List<EuroCoefficient> EuroCoefficients => new ValueList<EuroCoefficient>(MemoryAddress + NationStructure.EuroCoefficientList, 4, GameContext).ToList();

        /// <summary>
        /// The getter reads only the begin byte. The setter writes the same value to both the begin
        /// and end offsets, so the two bytes stay equal after any write through here.
        /// </summary>
        public CountryImportance Importance
        {
            get => (CountryImportance)GameContext.IO.GetByte(MemoryAddress + NationStructure.ImportanceRatingBegin);
            set
            {
                GameContext.IO.SetByte((byte)value, MemoryAddress + NationStructure.ImportanceRatingBegin);
                GameContext.IO.SetByte((byte)value, MemoryAddress + NationStructure.ImportanceRatingEnd);
            }
        }

        /// <summary>
        /// Only a stored byte of 1 reads as true, so a stored 2 reads as false. The setter writes
        /// only 1 or 0.
        /// </summary>
        public bool AllowMultipleAssistantManagers
        {
            get => GameContext.IO.GetByte(MemoryAddress + NationStructure.MultipleAssistantManagers) == 1;
            set => GameContext.IO.SetByte(value ? (byte)1 : (byte)0, MemoryAddress + NationStructure.MultipleAssistantManagers);
        }
    }
}
