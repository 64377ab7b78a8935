using System;

namespace Norvatec.Framework.GameObjects
{
    internal partial class Injury : BaseObject
    {

        #region Constructors

        /// <summary>
        /// Live view over one injury definition; every property reads or writes game memory
        /// directly.
        /// </summary>
        public Injury(Norvatec.Framework.IO.Address address, IGameEntity gameReaders)
            : base(address, gameReaders)
        {
        }

        #endregion

        #region Properties

        public Int32 ID
        {
            get { return Context.Status.ReadInt32(Address + (int)Schema.injury.ID); }
        }

        public int RowID
        {
            // Reads with the playerSerializable RowID offset, so a change to that offset moves
            // this read too.
            get { return Context.Status.ReadInt32(Address + (int)Schema.playerSerializable.RowID); }
        }

        public string SearchableNames
        {
            get
            {
                // Built once from Name with diacritics removed, and later name changes are not
                // picked up. An empty name leaves the cache empty, so it is rebuilt on every call.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }
                return searchNamesCache;
            }
        }

        public override string ToString()
        {
            // Each part reads memory, and the category and seriousness labels go through the
            // language text lookup.
            return Name + " (" + CategoryToString + " - " + SeriousnessToString + ")";
        }

        public string CategoryToString
        {
            // The key is built from the enum name. A byte with no named member gives its number
            // instead, so the key then holds digits.
            get { return LanguageText.GetText("/MainWindow/Attributes/Injury/Category/" + Category.ToString() + "/@Name"); }
        }

        public Category Category
        {
            // Cast without a range check, so undefined bytes come through as unnamed enum values.
            get { return (Category)Context.Status.ReadByte(Address + (int)Schema.injury.Category); }
            set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.injury.Category); }
        }

        public byte MatchInjuryPercentage
        {
            get { return Context.Status.ReadByte(Address + (int)Schema.injury.MatchInjuryPercentage); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.injury.MatchInjuryPercentage); }
        }

        public Cause Cause
        {
            get { return (Cause)Context.Status.ReadByte(Address + (int)Schema.injury.Cause); }
            set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.injury.Cause); }
        }

        public string CauseToString
        {
            get { return LanguageText.GetText("/MainWindow/Attributes/Injury/Cause/" + Cause.ToString() + "/@Name"); }
        }

        public AgeRule AgeRule
        {
            get { return (AgeRule)Context.Status.ReadByte(Address + (int)Schema.injury.AgeRule); }
            set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.injury.AgeRule); }
        }

        public InjurySeason InjurySeason
        {
            get { return (InjurySeason)Context.Status.ReadByte(Address + (int)Schema.injury.InjurySeason); }
            set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.injury.InjurySeason); }
        }

        public Seriousness Seriousness
        {
            get { return (Seriousness)Context.Status.ReadByte(Address + (int)Schema.injury.Seriousness); }
            set { Context.Status.WriteByte((Byte)value, Address + (int)Schema.injury.Seriousness); }
        }

        public string SeriousnessToString
        {
            get { return LanguageText.GetText("/MainWindow/Attributes/Injury/Seriousness/" + Seriousness.ToString() + "/@Name"); }
        }

        public float OccurrenceRatio
        {
            get { return Context.Status.ReadFloat(Address + (int)Schema.injury.OccurrenceRatio); }
            set { Context.Status.WriteFloat(value, Address + (int)Schema.injury.OccurrenceRatio); }
        }

        public Byte InactiveRatio
        {
            get { return Context.Status.ReadByte(Address + (int)Schema.injury.InactiveRatio); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.injury.InactiveRatio); }
        }

        public Int16 MinimumDays
        {
            get { return Context.Status.ReadInt16(Address + (int)Schema.injury.MinimumDays); }
            set { Context.Status.WriteInt16(value, Address + (int)Schema.injury.MinimumDays); }
        }

        public Int16 ExtraDays
        {
            get { return Context.Status.ReadInt16(Address + (int)Schema.injury.ExtraDays); }
            set { Context.Status.WriteInt16(value, Address + (int)Schema.injury.ExtraDays); }
        }

        /// <summary>
        /// Bit field with 1 for physio, 2 for specialist, 4 for injection and 8 for isolation. Each
        /// of the four bool properties below reads or changes one bit.
        /// </summary>
        public Byte Treatment
        {
            get { return Context.Status.ReadByte(Address + (int)Schema.injury.Treatment); }
            set { Context.Status.WriteByte(value, Address + (int)Schema.injury.Treatment); }
        }

        public bool TreatmentByPhysio
        {
            get
            {
                if ((Treatment & 1) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // 14 is 8|4|2, which keeps the other three flags. Any bit above 8 is dropped too;
                // for example 0x13 becomes 0x02.
                if (value == false)
                { Treatment = (Byte)(Treatment & 14); }
                else
                { Treatment = (Byte)(Treatment | 1); }
            }
        }

        public bool TreatmentBySpecialist
        {
            get
            {
                if ((Treatment & 2) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // 13 is 8|4|1, which keeps the other three flags.
                if (value == false)
                { Treatment = (Byte)(Treatment & 13); }
                else
                { Treatment = (Byte)(Treatment | 2); }
            }
        }

        public bool TreatmentByInjection
        {
            get
            {
                if ((Treatment & 4) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // 11 is 8|2|1, which keeps the other three flags.
                if (value == false)
                { Treatment = (Byte)(Treatment & 11); }
                else
                    Treatment = (Byte)(Treatment | 4);
            }
        }

        public bool TreatmentByIsolation
        {
            get
            {
                if ((Treatment & 8) > 0)
                    return true;
                else
                    return false;
            }
            set
            {
                // 7 is 4|2|1, which keeps the other three flags.
                if (value == false)
                { Treatment = (Byte)(Treatment & 7); }
                else
                { Treatment = (Byte)(Treatment | 8); }
            }
        }

        public bool Contagious
        {
            get
            {
                // Only a byte of exactly 1 reads as true; any other non-zero value reads as false.
                if (Context.Status.ReadByte(Address + (int)Schema.injury.Contagious) == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                // v is the inverted flag, so true writes 1 and false writes 0.
                byte v = 0;
              
                if (value == false)
                    v = 1;
                if (v == 0)
                {
                    Context.Status.WriteByte(1, Address + (int)Schema.injury.Contagious);
                }
                else
                {
                    Context.Status.WriteByte(0, Address + (int)Schema.injury.Contagious);
                }
            }
        }

        public bool Recurring
        {
            get
            {
                // Only a byte of exactly 1 reads as true; any other non-zero value reads as false.
                if (Context.Status.ReadByte(Address + (int)Schema.injury.Recurring) == 1)
                    return true;
                else
                    return false;
            }
            set
            {
                byte v = 0;
                
                if (value == false)
                    v = 1;
                if (v == 0)
                {
                    Context.Status.WriteByte(1, Address + (int)Schema.injury.Recurring);
                }
                else
                {
                    Context.Status.WriteByte(0, Address + (int)Schema.injury.Recurring);
                }
            }
        }

        /// <summary>
        /// Signed, unlike the other percentages, so a stored byte above 127 reads as negative; 200
        /// reads as -56.
        /// </summary>
        public sbyte GoalKeeperPercentage
        {
            get { return Context.Status.ReadSByte(Address + (int)Schema.injury.GoalKeeperPercentage); }
            set { Context.Status.WriteSByte(value, Address + (int)Schema.injury.GoalKeeperPercentage); }
        }
        public sbyte CentralDefenderPercentage
        {
            get { return Context.Status.ReadSByte(Address + (int)Schema.injury.CentralDefenderPercentage); }
            set { Context.Status.WriteSByte(value, Address + (int)Schema.injury.CentralDefenderPercentage); }
        }

        #endregion

    }

}
