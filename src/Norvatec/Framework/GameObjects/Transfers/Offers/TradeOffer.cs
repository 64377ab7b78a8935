/*
 * Marks a transfer offer read from memory as a trade; everything else is inherited from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class TradeOffer : TransferOffer
{
    public TradeOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Trade;
}
