/*
 * Adds a caller-supplied reference date to an income statement. The date lives only in this object
 * and is never read from or written to game memory.
 */
using Norvatec.Framework.IO;
namespace Norvatec.Framework.GameObjects;

internal class IncomeStatementMonthlyDetails : IncomeStatementDetails
{
    public IncomeStatementMonthlyDetails(Address memoryAddress, GameContext gameContext, DateTime referenceDate) : base(memoryAddress, gameContext) => ReferenceDate = referenceDate;

    public DateTime ReferenceDate { get; set; }
}
