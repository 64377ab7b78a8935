using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TransferProposalItemViewModel
    {
        /// <summary>
        /// Reads the offer's kind, player, clubs and value once; only Value is edited and saved.
        /// A missing player or team shows as an empty name.
        /// </summary>
        public TransferProposalItemViewModel(TransferInfo transferInfo)
        {
            this.transferInfo = transferInfo;
            Type = transferInfo.TransferType.ToString();
            Player = transferInfo.Player?.ToString() ?? string.Empty;
            SellerClub = transferInfo.SellerTeam?.Club?.ShortName ?? string.Empty;
            BuyerClub = transferInfo.BuyerTeam?.Club?.ShortName ?? string.Empty;
            BuyerClubFullName = transferInfo.BuyerTeam?.Club?.Name ?? string.Empty;
            Value = transferInfo.Value;
        }
    }
}
