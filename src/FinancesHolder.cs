/*
 * Stores the given Finances object alongside an int Amount that starts at zero.
 */
using Norvatec.Framework.GameObjects;

class FinancesHolder
{
	private Finances finances;

	// Constructors
	internal FinancesHolder(Finances finances)
	{
		this.finances = finances;
		return;
	}

	// Property declarations
	internal int Amount { get; set; }
}
