/*
 * Marks a transfer offer read from memory as a loan; everything else is inherited from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class LoanOffer : TransferOffer
{
    public LoanOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Loan;
}
