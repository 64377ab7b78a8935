/*
 * Marks a transfer offer read from memory as a BClubMove; all other behaviour comes from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class BClubMoveOffer : TransferOffer
{
    public BClubMoveOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.BClubMove;
}
