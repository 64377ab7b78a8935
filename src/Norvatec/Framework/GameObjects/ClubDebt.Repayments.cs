using System;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// A debt's original amount, its repayments and its flags, which the loans screen edits. The
	/// amounts are stored as 32-bit amounts in the game's unit, as Amount is.
	/// </summary>
	internal partial class ClubDebt
	{
		public Int64 OriginalDebt
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.ClubDebt.OriginalDebt), false); }
			set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.ClubDebt.OriginalDebt); }
		}

		public Int64 MonthlyRepayment
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.ClubDebt.MonthlyRepayment), false); }
			set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.ClubDebt.MonthlyRepayment); }
		}

		public Int64 MonthlyInterestRepayment
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.ClubDebt.MonthlyInterestRepayment), false); }
			set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.ClubDebt.MonthlyInterestRepayment); }
		}

		public Int64 ConditionalRepayment
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.ClubDebt.ConditionalRepayment), false); }
			set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.ClubDebt.ConditionalRepayment); }
		}

		public bool IncludeInFPPCalculations
		{
			get { return Context.Status.ReadByte(Address + Schema.ClubDebt.IncludeInFPPCalculations) == 1; }
			set { Context.Status.WriteByte(value ? (Byte)1 : (Byte)0, Address + Schema.ClubDebt.IncludeInFPPCalculations); }
		}

		public bool InterestOnlyPayment
		{
			get { return Context.Status.ReadByte(Address + Schema.ClubDebt.InterestOnlyPayment) == 1; }
			set { Context.Status.WriteByte(value ? (Byte)1 : (Byte)0, Address + Schema.ClubDebt.InterestOnlyPayment); }
		}
	}
}
