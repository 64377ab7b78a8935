/*
 * Kinds of transfer offer, keyed by explicit non-sequential numeric values.
 */
namespace Norvatec.Framework.GameObjects.Transfers;

public enum TransferOfferType
{
    Transfer = 1,
    BClubMove = 2,
    Loan = 3,
    Trial = 6,
    Trade = 7,
    Enquiry = 8,
    Unknown = 5,
}
