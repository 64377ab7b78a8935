/*
 * Lets the user edit a planned transfer: replace the player, replace the buying club and change
 * the value and date. It keeps the original TransferInfo and TransferDate alongside the
 * replacement player and teams chosen in search dialogs. Each bindable property raises change
 * notification through RaiseAndSetIfChanged. Two commands open club or player searches, and their
 * completion handlers store the pick and refresh the displayed names. SaveViewChanges passes the
 * originals, the picks and the edited date to a TransferValidator and calls SaveValue only if no
 * RuleException is thrown.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Extensions;


namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
    partial class FutureTransferViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Null when the constructor receives a null TransferInfo; the search dialogs then get a
        /// null context through the ?. operator.
        /// </summary>
        private readonly Player originalPlayer;
        private readonly TransferInfo transferInfo;
        private readonly TransferDate transferDate;

        /// <summary>
        /// The three replacement fields stay null until a search result is picked, so null means
        /// "unchanged" when they are handed to TransferValidator.
        /// </summary>
        private Player newPlayer;
        private Team newBuyerTeam;
        private Team newSellerTeam;
        private bool buyerIsFromPlayableLeague;

        private string displayedName;
        private string sellerTeam;
        private string buyerTeam;
        private short buyerReputation;
        private short sellerReputation;
        private long value;
        private DateTime date;
        private TransferType transferType;

        #region Properties
        public ICommand ChangePlayerCommand { get; private set; }
        public ICommand ChangeBuyerCommand { get; private set; }

        public Player Player
        {
            get
            {
                // Falls back to the original player until a replacement has been picked.
                return this.newPlayer != null ? this.newPlayer : this.originalPlayer;
            }
        }

        public string DisplayedName
        {
            get { return this.displayedName; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.displayedName, value);
            }
        }

        public string SellerTeam
        {
            get { return this.sellerTeam; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.sellerTeam, value);
            }
        }

        public string BuyerTeam
        {
            get { return this.buyerTeam; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.buyerTeam, value);
            }
        }

        public short BuyerReputation
        {
            get { return this.buyerReputation; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.buyerReputation, value);
            }
        }

        public short SellerReputation
        {
            get { return this.sellerReputation; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.sellerReputation, value);
            }
        }

        public long Value
        {
            get { return this.value; }
            set
            {
                this.RaiseAndSetIfChanged(ref this.value, value);
            }
        }

        public DateTime TransferDate
        {
            get { return this.date; }
            set
            {
                this.RaiseAndSetIfChanged(ref this.date, value);
            }
        }

        public TransferType TransferType
        {
            get { return this.transferType; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.transferType, value);
            }
        }

        public bool BuyerIsFromPlayableLeague
        {
            get { return this.buyerIsFromPlayableLeague; }
            private set
            {
                this.RaiseAndSetIfChanged(ref this.buyerIsFromPlayableLeague, value);
            }
        }

        #endregion

        public FutureTransferViewModel(TransferInfo transferInfo, TransferDate transferDate)
        {
            this.transferInfo = transferInfo;
            this.transferDate = transferDate;
            this.originalPlayer = transferInfo == null ? null : transferInfo.Player;

            // The commands are created before LoadView so they exist before the view's initial
            // values are loaded.
            ChangePlayerCommand = new RelayCommand2(ChangePlayer, true);
            ChangeBuyerCommand = new RelayCommand2(ChangeBuyer, true);

            LoadView();
        }

        public string SaveViewChanges()
        {
            try
            {
                // The edited TransferDate property is passed next to the original transferDate, so
                // the validator receives both the old and the new date.
                TransferValidator transferValidator = new TransferValidator(this.transferInfo, this.transferDate, this.newPlayer, this.newSellerTeam, this.newBuyerTeam, TransferDate);
                transferValidator.ShowNotReadyMessage();

                // Runs only when the validator call above returns without throwing; a
                // RuleException skips the save and shows its message instead.
                SaveValue();
                return string.Empty;
            }
            catch (RuleException ex)
            {
                ErrorDialogs.ShowMessage(ex.Message);
            }

            // Both the success path and the error path return an empty string.
            return string.Empty;
        }

        #region Private Methods
        private void ChangeBuyer(object obj)
        {
            // Club search is scoped to the original player's context, not the replacement
            // player's.
            SearchItemsViewModel viewModel = new SearchItemsViewModel(originalPlayer?.Context, SearchItemType.Clubs)
            {
                Title = LanguageText.GetText("/MainWindow/Attributes/FutureTransfer/ChangeBuyerClubTitle/@Name"),
                Description = LanguageText.GetText("/MainWindow/Attributes/FutureTransfer/SearchClubMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeBuyer_Completed, null);
        }

        private void ChangePlayer(object obj)
        {
            SearchItemsViewModel viewModel = new SearchItemsViewModel(originalPlayer?.Context, SearchItemType.Players)
            {
                Title = LanguageText.GetText("/MainWindow/Swap/SearchPlayer/@Name"),
                Description = LanguageText.GetText("/MainWindow/Swap/TypeNameOfPlayer/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangePlayer_Completed, null);
        }

        private void ChangeBuyer_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            var club = item.Object as Club;
            if (club != null)
            {
                this.BuyerTeam = club.Name;
                // The buyer is stored as the club's first team; a club with no teams leaves
                // newBuyerTeam null while BuyerTeam still shows the club name.
                this.newBuyerTeam = club.Teams.FirstOrDefault();
            }
        }

        private void ChangePlayer_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            Player newPlayer = item.Object as Player;
            if (newPlayer == null)
                return;

            // A valid pick is used as it is; otherwise the same object is kept, typed as
            // PlayerStaff when it is one.
            if (newPlayer.IsValid())
            {
                this.newPlayer = newPlayer;
            }
            else
            {
                PlayerStaff staff = item.Object as PlayerStaff;
                this.newPlayer = staff != null ? staff : newPlayer;
            }

            // An invalid pick stays in newPlayer, but LoadView runs and the method returns without
            // updating the displayed name or seller.
            if (!this.newPlayer.IsValid())
            {
                LoadView();
                return;
            }

            this.DisplayedName = this.newPlayer.DisplayedName;
            // A player without a contract has no selling club, so both the seller name and the
            // seller team are cleared.
            if (!this.newPlayer.HasContract)
            {
                this.SellerTeam = string.Empty;
                this.newSellerTeam = null;
                return;
            }

            this.SellerTeam = this.newPlayer.Contract.Club.Name;
            // As with the buyer, the seller is the first team of the contract's club, or null if
            // the club has none.
            this.newSellerTeam = this.newPlayer.Contract.Club.Teams.FirstOrDefault();
        }

        #endregion
    }
}
