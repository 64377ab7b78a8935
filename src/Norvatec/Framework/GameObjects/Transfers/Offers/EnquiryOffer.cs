/*
 * Marks a transfer offer read from memory as an enquiry; everything else is inherited from
 * TransferOffer.
 */
namespace Norvatec.Framework.GameObjects.Transfers.Offers;

using Norvatec.Framework.IO;

internal class EnquiryOffer : TransferOffer
{
    public EnquiryOffer(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public override TransferOfferType TransferType => TransferOfferType.Enquiry;
}
