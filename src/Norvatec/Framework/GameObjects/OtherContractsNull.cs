/*
 * An OtherContracts whose Loan and NationalTeam always return null and silently discard any value
 * assigned to them.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal class OtherContractsNull : OtherContracts
{
    public override LoanContract? Loan
    {
        get => null;
        set { }
    }

    public override BasicContract? NationalTeam
    {
        get => null;
        set { }
    }

    public OtherContractsNull(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }
}
