/*
 * Marks a transfer offer read from memory as a full transfer; everything else comes from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class FullTransferOffer : TransferOffer
{
    public FullTransferOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Transfer;
}
