using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal static class FinancesExtensions
{
	/// <summary>Where the finances record lies.</summary>
	internal static Address fhz(this Finances finances) => finances.Address;
}
