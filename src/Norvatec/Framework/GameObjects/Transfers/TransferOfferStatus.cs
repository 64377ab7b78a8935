/*
 * Lists transfer offer states by explicit numeric value; values skip numbers, and declaration
 * order differs from numeric order.
 */
namespace Norvatec.Framework.GameObjects.Transfers;

public enum TransferOfferStatus
{
    OfferMade = 0,
    NegotiatingOffer = 1,
    OfferRejected = 2,
    Cancelled = 3,
    OfferAcceptedBySeller = 5,
    PlayerAcceptedContract = 8,
    PlayerReadyToSign = 11,
    PlayerReadyToSign2 = 12,
    Delayed = 18,
    Confirmed = 19,
    Completed = 20,
    UnknownStatus1 = 10,
    UnknownStatus2 = 15,
    UnknownStatus3 = 16,
}
