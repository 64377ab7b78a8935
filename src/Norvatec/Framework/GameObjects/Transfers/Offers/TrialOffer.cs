/*
 * Marks a transfer offer read from memory as a trial; everything else is inherited from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class TrialOffer : TransferOffer
{
    public TrialOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Trial;
}
