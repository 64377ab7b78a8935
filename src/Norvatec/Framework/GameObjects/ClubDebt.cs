/*
 * Exposes one club debt record in game memory as typed properties. Each getter and setter goes
 * straight to Context.Status at a schema offset from the record's base Address, so nothing is
 * cached and each read reflects current memory.
 */
using System;
using Norvatec.Framework.IO;
using Norvatec.Framework;

namespace Norvatec.Framework.GameObjects
{
	internal partial class ClubDebt : BaseObject
	{
		public ClubDebt(Address address, IGameEntity runtime)
			: base(address, runtime)
		{
		}

		public Int64 Amount
		{
			// The stored field is 32 bits wide although the property is Int64, so reads convert it
			// through ConvertToLocalAmount and writes convert back through ConvertToWageAmount
			// before WriteInt32.
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.ClubDebt.Amount), false); }
			set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.ClubDebt.Amount); }
		}

		public MoneyLoanedFrom LoanedFrom
		{
			get { return (MoneyLoanedFrom)Context.Status.ReadByte(Address + Schema.ClubDebt.LoanedFrom); }
			set { Context.Status.WriteByte((Byte)value, Address + Schema.ClubDebt.LoanedFrom); }
		}
		public virtual DateTime EndDate
		{
			get { return Context.Status.ReadDateTime(Address + Schema.ClubDebt.EndDate, true, null); }
			set { Context.Status.WriteDateTime(value, Address + Schema.ClubDebt.EndDate); }
		}

		public virtual DateTime StartDate
		{
			get { return Context.Status.ReadDateTime(Address + Schema.ClubDebt.StartDate, true, null); }
			set { Context.Status.WriteDateTime(value, Address + Schema.ClubDebt.StartDate); }
		}
	}
}
