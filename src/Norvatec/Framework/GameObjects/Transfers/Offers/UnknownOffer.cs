/*
 * Marks a transfer offer read from memory as Unknown; everything else comes from TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class UnknownOffer : TransferOffer
{
    public UnknownOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Unknown;
}
