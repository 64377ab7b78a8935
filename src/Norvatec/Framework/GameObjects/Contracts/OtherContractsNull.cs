/*
 * Variant of OtherContracts that always reports no loan and no national-team contract and ignores
 * writes to both; neither property reads or writes game memory.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Contracts;

internal class OtherContractsNull : OtherContracts
{
    public override LoanContract Loan
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

    public override BasicContract NationalTeam
    {
        get
        {
            return null;
        }
        set
        {
        }
    }

    public OtherContractsNull(Address memoryAddress, uw gameContext)
        : base(memoryAddress, gameContext)
    {
    }
}
