using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    partial class FutureTransferViewModel
    {
        /// <summary>
        /// Shows the stored transfer: its player, both clubs with their team reputations, the fee,
        /// the type and the date. Picks made in the dialogs are kept.
        /// </summary>
        public void LoadView()
        {
            if (this.transferInfo == null)
            {
                LoadOffer();
                return;
            }

            this.DisplayedName = this.originalPlayer?.DisplayedName;

            Team seller = this.transferInfo.SellerTeam;
            Team buyer = this.transferInfo.BuyerTeam;
            bool hasSeller = seller != null && Address.IsValidPointer(seller.Address);
            bool hasBuyer = buyer != null && Address.IsValidPointer(buyer.Address);

            this.SellerTeam = hasSeller ? seller.Club?.Name : string.Empty;
            this.SellerReputation = hasSeller ? seller.Reputation : (short)0;
            this.BuyerTeam = hasBuyer ? buyer.Club?.Name : string.Empty;
            this.BuyerReputation = hasBuyer ? buyer.Reputation : (short)0;

            this.Value = this.transferInfo.Value;
            this.TransferType = this.transferInfo.TransferType;
            this.TransferDate = this.transferDate != null ? this.transferDate.Date : default;

            // A buyer counts as from a playable league when its team plays in a league.
            this.BuyerIsFromPlayableLeague = hasBuyer && buyer.League != null;
        }
    }
}
