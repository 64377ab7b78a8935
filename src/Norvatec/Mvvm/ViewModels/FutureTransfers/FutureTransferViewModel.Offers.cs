using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Transfers;
using Norvatec.Framework.GameObjects.Transfers.Offers;

namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

    /// <summary>
    /// A confirmed transfer of the newer form, as the transfer manager lists a player's
    /// (GetConfirmedTransfers): its offer and its date. The offer stands where the older transfer
    /// record stands; it is read and its fee written through its own fields.
    /// </summary>
    partial class FutureTransferViewModel
    {
        private readonly TransferOffer offer;

        public FutureTransferViewModel(TransferOffer offer, TransferDate transferDate)
            : this((TransferInfo)null, transferDate)
        {
            this.offer = offer;
            this.originalPlayer = transferDate?.Player;

            LoadView();
        }

        /// <summary>The id of the transfer (the offer's, or the older record's); 0 without either.</summary>
        public int OfferId => this.offer?.TransferId ?? this.transferInfo?.TransferId ?? 0;

        /// <summary>
        /// Shows the offer as LoadView shows an older record: its player, both clubs with their
        /// team reputations, the fee, the type (a loan, or else a transfer) and the date.
        /// </summary>
        private void LoadOffer()
        {
            if (this.offer == null)
                return;

            this.DisplayedName = this.originalPlayer?.DisplayedName;

            Team seller = this.offer.SellerTeam;
            Team buyer = this.offer.BuyerTeam;
            bool hasSeller = seller != null && seller.MemoryAddress.IsValidPointer();
            bool hasBuyer = buyer != null && buyer.MemoryAddress.IsValidPointer();

            this.SellerTeam = hasSeller ? seller.Club?.Name : string.Empty;
            this.SellerReputation = hasSeller ? seller.Reputation : (short)0;
            this.BuyerTeam = hasBuyer ? buyer.Club?.Name : string.Empty;
            this.BuyerReputation = hasBuyer ? buyer.Reputation : (short)0;

            this.Value = this.offer.Value;
            this.TransferType = this.offer.TransferType == TransferOfferType.Loan ? TransferType.Loan : TransferType.TransferOffer;
            this.TransferDate = this.transferDate != null ? this.transferDate.Date : default;

            this.BuyerIsFromPlayableLeague = hasBuyer && buyer.League != null;
        }

        /// <summary>Writes the fee to the older record, or to the offer.</summary>
        private void SaveValue()
        {
            if (this.transferInfo != null)
                this.transferInfo.Value = Value;
            else
                this.offer.Value = Value;
        }
    }
}
