/*
 * Wraps a tax rule in memory. It holds three money bounds stored as 32-bit integers and converted
 * by CurrencyConverter, plus a year, a tax type, a person type and a percentage. Two more values
 * are held only in this object. Amounts are read through ConvertToLocalAmount and written through
 * ConvertToWageAmount, both called with false, so callers work in converted long amounts while
 * memory holds the stored ints.
 */
using Norvatec.Framework.IO;

using static FieldOffsets2;
namespace Norvatec.Framework.GameObjects
{
    class TaxRule : BaseObject
    {
        /// <summary>
        /// mTimeFrame and mDivisionLevel are never read from or written to memory. They start at 0
        /// and are lost when a new TaxRule is built for the same address.
        /// </summary>
        private int mTimeFrame;
        private int mDivisionLevel;

        public TaxRule(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        public long LowerAmount
        {
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + TaxRuleLayout.LowerAmount), false);
            // ConvertToWageAmount turns the long back into the stored 32-bit form. Whether a large
            // value fits depends on that converter.
            set => Context.Status.Write(CurrencyConverter.ConvertToWageAmount(value, false), Address + TaxRuleLayout.LowerAmount);
        }

        public long UpperAmount
        {
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + TaxRuleLayout.UpperAmount), false);
            set => Context.Status.Write(CurrencyConverter.ConvertToWageAmount(value, false), Address + TaxRuleLayout.UpperAmount);
        }

        public long CappedAmount
        {
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + TaxRuleLayout.CappedAmount), false);
            set => Context.Status.Write(CurrencyConverter.ConvertToWageAmount(value, false), Address + TaxRuleLayout.CappedAmount);
        }

        public short Year
        {
            get => Context.Status.ReadInt16(Address + TaxRuleLayout.Year);
            set => Context.Status.Write(value, Address + TaxRuleLayout.Year);
        }

        public TaxType Type
        {
            // The stored byte is cast straight to TaxType with no check, so a byte with no
            // matching member still comes back as a TaxType value.
            get => (TaxType)Context.Status.ReadByte(Address + TaxRuleLayout.Type);
            set => Context.Status.Write((byte)value, Address + TaxRuleLayout.Type);
        }

        public TaxPersonType PersonType
        {
            get => (TaxPersonType)Context.Status.ReadByte(Address + TaxRuleLayout.PersonType);
            set => Context.Status.Write((byte)value, Address + TaxRuleLayout.PersonType);
        }

        /// <summary>
        /// Read and written as a raw four-byte float, with no conversion, unlike the three amounts.
        /// </summary>
        public float Percentage
        {
            get => Context.Status.ReadSingle(Address + TaxRuleLayout.Percentage);
            set => Context.Status.Write(value, Address + TaxRuleLayout.Percentage);
        }

        public int TimeFrame
        {
            get => mTimeFrame;
            set => mTimeFrame = value;
        }

        public int DivisionLevel
        {
            get => mDivisionLevel;
            set => mDivisionLevel = value;
        }
    }
}
