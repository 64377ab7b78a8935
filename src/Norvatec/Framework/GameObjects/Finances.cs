/*
 * Maps one club's finance record onto typed properties, each reading or writing through
 * Context.Status at an offset from Schema.lqf. Money amounts pass through CurrencyConverter in
 * both directions, with the flag true for wage figures and false for balances, budgets and rental.
 * Balance goes through a FinancesHolder built in the constructor instead of a direct offset.
 * IsValid compares a computed finance address with Context.Context.lps.bjf. Three facility bytes
 * depend on their schema offset: when it is negative, reads give 0 and writes do nothing.
 */
using System;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	partial class Finances : BaseObject, IFinances
	{
		private FinancesHolder _money;

		public Finances(Address a, IGameEntity b) : base(a, b)
		{
			// Balance reads and writes only through this holder, so it is built before any
			// property can be used.
			_money = new FinancesHolder(this);
		}

		/// <summary>
		/// Finances over no game memory, for the stand-in of a club without finances.
		/// </summary>
		protected Finances() : this(Address.Zero, null)
		{
		}

		public Address GetFinancesAddress()
		{
			// The value read at Address, minus Context.Status.lwy.meh, gives the address that
			// IsValid compares.
			return Context.Status.dzm(Address) - Context.Status.lwy.meh;
		}
		
		public Club Club
		{
			// Each get builds a new Club wrapper from the value read at the ckw offset.
			get { return new Club(Context.Status.dzm(Address + Schema.lqf.ckw), Context); }
		}

		internal override bool IsValid()
		{
			// The record is valid when the addresses match, or when bjf still holds
			// Address.MinValue, in which case any record passes.
			if (GetFinancesAddress() == Context.Context.lps.bjf)
			{
				return true;
			}
			if (Context.Context.lps.bjf == Norvatec.Framework.IO.Address.MinValue)
			{
				return true;
			}
			return false;
		}
		
		public long Balance
		{
			// Callers see local amounts, and set converts back with ConvertToWageAmount before
			// storing.
			get { return CurrencyConverter.ConvertToLocalAmount(_money.Amount, false); }
			set { _money.Amount = CurrencyConverter.ConvertToWageAmount(value, false); }
		}

		[InternationalizedName("TransferBudgetRemain")]
		public long RemainingTransferBudget
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.clb), false); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lqf.clb); }
		}

		[InternationalizedName("TransferBudgetSeason")]
		public long SeasonTransferBudget
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.clc), false); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lqf.clc); }
		}

		[InternationalizedName("PercentageAvaiable")]
		public sbyte TransferRevenueMadeAvailable
		{
			get { return Context.Status.dzn(Address + Schema.lqf.cld); }
			set { Context.Status.eay(value, Address + Schema.lqf.cld); }
		}

		public long WageBudget
		{
			// Wage figures pass true to both conversions, unlike the other amounts here, which
			// pass false.
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.cle), true); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, true), Address + Schema.lqf.cle); }
		}

		public long WageBudgetUsed
		{
			// Read-only: no setter writes the clf field.
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.clf), true); }
		}

		/// <summary>
		/// The Max players wage.
		/// </summary>
		public long MaxWage
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.clo), true); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, true), Address + Schema.lqf.clo); }
		}

		public virtual SugarDaddyType SugarDaddy
		{
			get { return (SugarDaddyType)Context.Status.dzh(Address + Schema.lqf.cla); }
			set { Context.Status.eai((byte)value, Address + Schema.lqf.cla); }
		}

		[InternationalizedName("TransfersEmbargo/StartDate")]
		public virtual DateTime EmbargoStartDate
		{
			get { return Context.Status.dzi(Address + Schema.lqf.cky, true, null); }
			set { Context.Status.eak(value, Address + Schema.lqf.cky); }
		}

		[InternationalizedName("TransfersEmbargo/EndDate")]
		public virtual DateTime EmbargoEndDate
		{
			get { return Context.Status.dzi(Address + Schema.lqf.ckz, true, null); }
			set { Context.Status.eak(value, Address + Schema.lqf.ckz); }
		}

		[InternationalizedName("TransfersEmbargo.AppealDate")]
		public virtual DateTime EmbargoAppealDate
		{
			get { return Context.Status.dzi(Address + Schema.lqf.clk, true, null); }
			set { Context.Status.eak(value, Address + Schema.lqf.clk); }
		}

		public TransferEmbargoType TransferEmbargoType
		{
			get
			{
				var x = Context.Status.dzh(Address + Schema.lqf.clq);
				// A stored byte that names no enum member reads as Unknown instead of being cast
				// to an undefined value.
				if (Enum.IsDefined(typeof(TransferEmbargoType), x))
				{
					return (TransferEmbargoType)x;
				}
				return TransferEmbargoType.Unknown;
			}
			set
			{
				// Unknown is never written, so assigning it leaves the stored byte as it was.
				if (value != TransferEmbargoType.Unknown)
				{
					Context.Status.eai((byte)value, Address + Schema.lqf.clq);
				}
			}
		}

		public virtual float AverageMatchTicketPrice
		{
			// The stored float is converted with ConvertToCurrency instead of the long-amount
			// conversion, and written back the way AverageSeasonTicketPrice writes its own.
			get { return CurrencyConverter.ConvertToCurrency(Context.Status.dzq(Address + Schema.lqf.clr)); }
			set { Context.Status.eau(CurrencyConverter.gvc(value), Address + Schema.lqf.clr); }
		}

		/// <summary>
		/// The true flag on the attribute makes any use of this property a compile error.
		/// </summary>
		[Obsolete("Editing this property has no effect ingame, the value used in game is based on AverageMatchTicketPrice", true)]
		public virtual float AverageSeasonTicketPrice
		{
			get { return CurrencyConverter.ConvertToCurrency(Context.Status.dzq(Address + Schema.lqf.clm)); }
			set { Context.Status.eau(CurrencyConverter.gvc(value), Address + Schema.lqf.clm); }
		}

		public virtual long StadiumRentalPerYear
		{
			get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.dzl(Address + Schema.lqf.cln), false); }
			set { Context.Status.ear(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.lqf.cln); }
		}

		public virtual byte CorporateFacilities
		{
			// A negative clh offset turns this property into a constant 0 with a setter that does
			// nothing. JuniorCoaching and YouthRecruitment follow the same rule with their own
			// offsets.
			get { return Schema.lqf.clh > -1 ? Context.Status.dzh(Address + Schema.lqf.clh) : (byte)0; }
			set { if (Schema.lqf.clh > -1) { Context.Status.eai(value, Address + Schema.lqf.clh); } }
		}

		public byte JuniorCoaching
		{
			get { return Schema.lqf.cli > -1 ? Context.Status.dzh(Address + Schema.lqf.cli) : (byte)0; }
			set { if (Schema.lqf.cli > -1) { Context.Status.eai(value, Address + Schema.lqf.cli); } }
		}

		public byte YouthRecruitment
		{
			get { return Schema.lqf.clj > -1 ? Context.Status.dzh(Address + Schema.lqf.clj) : (byte)0; }
			set { if (Schema.lqf.clj > -1) { Context.Status.eai(value, Address + Schema.lqf.clj); } }
		}
	}
}
