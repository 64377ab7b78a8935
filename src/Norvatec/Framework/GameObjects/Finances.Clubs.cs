namespace Norvatec.Framework.GameObjects
{
	partial class Finances
	{
		/// <summary>
		/// The full finances record: the finances factory makes this class only for records that
		/// carry budgets, wages and ticket prices, and the basic records are BasicFinances.
		/// </summary>
		public virtual FinancesType FinancesType => FinancesType.Full;
	}
}
