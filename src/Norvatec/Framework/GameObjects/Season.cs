/*
 * Views over one weather block in game memory. Season gives a season's start day and a localized
 * name, and hands out Wind, Precipitation and Temperature views built on the same address, so all
 * four types index WeatherOffsets from one base. Each weather view holds percentage bytes whose
 * Valid check requires an exact total of 100. WorkPermitRule is a separate view over a work permit
 * record at WorkPermitOffsets. Every property reads or writes memory on access, except
 * Season.Type, which lives only in the object.
 */
using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    class Season : BaseObject
    {
        /// <summary>
        /// Leaves Type at its default enum value, which then also decides Name.
        /// </summary>
        public Season(Address a, IGameEntity b) : base(a, b)
        {
        }

        /// <summary>
        /// Type comes from the caller because it is not read from memory.
        /// </summary>
        public Season(Address a, SeasonType seasonType, IGameEntity b) : base(a, b)
        {
            Type = seasonType;
        }

        public string Name
        {
            get
            {
                // The lookup path is built from the enum member's name, so renaming a SeasonType
                // member changes which text entry is found.
                return LanguageText.GetText("/MainWindow/Attributes/Weather/Seasons/" + Type.ToString() + "/@Name");
            }
        }

        /// <summary>
        /// Plain in-object value; changing it never touches game memory.
        /// </summary>
        public SeasonType Type { get; set; }

        /// <summary>
        /// Signed 16-bit day value at the StartDay offset; no range is enforced on write.
        /// </summary>
        public short StartDay
        {
            get { return Context.Status.ReadInt16(Address + (int)FieldOffsets2.WeatherOffsets.StartDay); }
            set { Context.Status.WriteInt16(value, Address + (int)FieldOffsets2.WeatherOffsets.StartDay); }
        }

        public Wind Wind
        {
            // A new view on each access, sharing this season's Address rather than an offset from
            // it.
            get { return new Wind(Address, Context); }
        }
        public Precipitation Precipitation
        {
            get { return new Precipitation(Address, Context); }
        }
        public Temperature Temperature
        {
            get { return new Temperature(Address, Context); }
        }
    }

    /// <summary>
    /// Five wind-strength percentage bytes, read and written individually with no range check.
    /// </summary>
    class Wind : BaseObject
    {
        public Wind(Address a, IGameEntity b) : base(a, b)
        {
        }

        public byte Calm
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Calm); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Calm); }
        }

        public byte Breezy
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Breezy); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Breezy); }
        }

        public byte Gusty
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Gusty); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Gusty); }
        }

        public byte Strong
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Strong); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Strong); }
        }

        public byte Gale
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Gale); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Gale); }
        }

        public bool Valid
        {
            get 
            {
                // The bytes are summed as int, so there is no byte overflow: 50+30+10+5+4 gives 99
                // and is not valid, while 60+20+10+5+5 gives 100.
                if (Breezy + Calm + Gale + Gusty + Strong == 100)
                    return true;

                return false;
            }
        }
    }

    /// <summary>
    /// Five precipitation percentage bytes, with the same exact-100 rule as Wind.
    /// </summary>
    class Precipitation : BaseObject
    {
        public Precipitation(Address a, IGameEntity b) : base(a, b)
        {
        }

        public byte Dry
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Dry); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Dry); }
        }

        public byte Wet
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Wet); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Wet); }
        }

        public byte Drizzle
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Drizzle); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Drizzle); }
        }

        public byte Shower
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Shower); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Shower); }
        }

        public byte DownPour
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Downpour); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Downpour); }
        }

        public bool Valid
        {
            get 
            {
                // Any split totalling 100 passes, even 100 in a single field with the others zero.
                if (DownPour + Drizzle + Dry + Shower + Wet == 100)
                    return true;

                return false;
            }
        }
    }

    /// <summary>
    /// Seven temperature percentage bytes; Valid sums all seven.
    /// </summary>
    class Temperature : BaseObject
    {
        public Temperature(Address a, IGameEntity b) : base(a, b)
        {
        }

        public byte Freezing
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Freezing); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Freezing); }
        }

        public byte Cold
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Cold); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Cold); }
        }

        public byte Mild
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Mild); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Mild); }
        }

        public byte Fine
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Fine); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Fine); }
        }

        public byte Warm
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Warm); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Warm); }
        }

        public byte Hot
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.Hot); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.Hot); }
        }

        public byte VeryHot
        {
            get { return Context.Status.ReadByte(Address + (int)FieldOffsets2.WeatherOffsets.VeryHot); }
            set { Context.Status.WriteByte(value, Address + (int)FieldOffsets2.WeatherOffsets.VeryHot); }
        }

        public bool Valid
        {
            get 
            {
                // Each byte can be up to 255, so the total can reach 1785; only exactly 100 is
                // valid.
                if (Cold + Fine + Freezing + Hot + Mild + VeryHot + Warm == 100)
                    return true;

                return false;
            }
        }
    }

    /// <summary>
    /// Five fields of a work permit rule, stored as bytes and shorts at WorkPermitOffsets.
    /// </summary>
    class WorkPermitRule : BaseObject
    {
        public WorkPermitRule(Address a, IGameEntity b) : base(a, b)
        {
        }

        internal WorkPermitRuleType RuleType
        {
            // Casts the byte without checking the enum, so a byte with no matching member comes
            // through as a bare number.
            get { return (WorkPermitRuleType)Context.Status.ReadByte(Address + (int)FieldOffsets2.WorkPermitOffsets.RuleType); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.WorkPermitOffsets.RuleType); }
        }

        internal DecisionDate DecisionDate
        {
            // DecisionDate and DecisionType use the same unchecked byte cast, and writing casts
            // the enum back to a byte.
            get { return (DecisionDate)Context.Status.ReadByte(Address + (int)FieldOffsets2.WorkPermitOffsets.DecisionDate); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.WorkPermitOffsets.DecisionDate); }
        }

        internal DecisionType DecisionType
        {
            get { return (DecisionType)Context.Status.ReadByte(Address + (int)FieldOffsets2.WorkPermitOffsets.DecisionType); }
            set { Context.Status.WriteByte((byte)value, Address + (int)FieldOffsets2.WorkPermitOffsets.DecisionType); }
        }

        internal short Threshold
        {
            // Signed 16-bit value, range -32768 to 32767, with no check on write.
            get { return Context.Status.ReadInt16(Address + (int)FieldOffsets2.WorkPermitOffsets.Threshold); }
            set { Context.Status.WriteInt16(value, Address + (int)FieldOffsets2.WorkPermitOffsets.Threshold); }
        }

        internal short DaysToWaitForNextApplication
        {
            get { return Context.Status.ReadInt16(Address + (int)FieldOffsets2.WorkPermitOffsets.DaysToWaitForNextApplication); }
            set { Context.Status.WriteInt16(value, Address + (int)FieldOffsets2.WorkPermitOffsets.DaysToWaitForNextApplication); }
        }


        public override string ToString()
        {
            // Enum fields holding undefined bytes print as their numeric value.
            return $"DecisionDate: {DecisionDate} | DecisionType: {DecisionType} | Threshold: {Threshold} | DaysToWaitForNextApplication: {DaysToWaitForNextApplication}";
        }
    }
}
