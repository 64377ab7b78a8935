using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class LoanContract : Contract
    {
        public LoanContract(Address addr, IGameEntity refs) : base(addr, refs)
        {
        }

        /// <summary>
        /// Builds a new Team wrapper from the stored pointer on every access.
        /// </summary>
        public Team LoanedToTeam => new Team(Context.Status.ReadAddress(Address + Schema.LOAN.TEAM), Context);

        /// <summary>
        /// All three amounts are stored as 32-bit ints in wage units. They are converted to local
        /// currency on read and back on write, so what is written passes through that conversion.
        /// </summary>
        public long AgreedPrice
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.LOAN.AGREED_PRICE), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.LOAN.AGREED_PRICE); }
        }

        /// <summary>
        /// Hidden from the editor's lists, but still readable and writable in code.
        /// </summary>
        [ShowInGUI(false)]
        public long LoanMonthlyFee
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.LOAN.MONTHLY_FEE), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.LOAN.MONTHLY_FEE); }
        }

        public long UnusedMonthlyFee
        {
            get { return CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt32(Address + Schema.LOAN.UNUSED_FEE), false); }
            set { Context.Status.WriteInt32(CurrencyConverter.ConvertToWageAmount(value, false), Address + Schema.LOAN.UNUSED_FEE); }
        }
    }
}
