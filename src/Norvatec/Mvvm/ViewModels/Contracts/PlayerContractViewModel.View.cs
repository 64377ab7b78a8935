using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerContractViewModel
    {
        private ObservableCollection<ContractBonusViewModel> bonus = new ObservableCollection<ContractBonusViewModel>();
        private ObservableCollection<ContractClausuleViewModel> clausules = new ObservableCollection<ContractClausuleViewModel>();
        private ObservableCollection<UnhappinessItemViewModel> unhappinessMotives = new ObservableCollection<UnhappinessItemViewModel>();

        public PlayerContractViewModel(Player player, Contract contract)
            : base(contract)
        {
            this.player = player;

            PlayingTimeList = Enum.GetValues(typeof(PlayingTime)).Cast<PlayingTime>().Distinct();
            // The status byte holds one transfer part and one loan part, each picked from its own
            // list.
            TransferStatusList = new[] { TransfStatus.TransNone, TransfStatus.TransListed, TransfStatus.TransByRequ, TransfStatus.TransNotForSale };
            LoanStatusList = new[] { TransfStatus.LoanNone, TransfStatus.Loan, TransfStatus.LoanNotFor };

            AddUnhappinessMotiveCommand = new RelayCommand(AddUnhappinessMotive, true);
            ClearUnhappinessMotivesCommand = new RelayCommand(ClearUnhappinessMotives, true);
        }

        public override void LoadView()
        {
            base.LoadView();

            if (contract == null)
                return;

            SignedDate = contract.ContractSignedDate;
            JoinedClubDate = player != null ? player.JoinedClubDate : default;
            LoyaltyBonus = contract.LoyaltyBonus;
            SquadNumber = contract.SquadNumber;
            Happines = contract.Happiness;
            SelectedPlayingTime = contract.PlayingTime;

            var transferStatus = contract.TransferStatus;
            SelectedTransferStatus = transferStatus.FromStage;
            SelectedLoanStatus = transferStatus.ToStage;

            var bonusList = new ObservableCollection<ContractBonusViewModel>();
            var clausuleList = new ObservableCollection<ContractClausuleViewModel>();
            foreach (var item in contract.BonusAndClause)
            {
                if (item.IsClause)
                {
                    var clausule = new ContractClausuleViewModel(item);
                    clausule.LoadView();
                    clausuleList.Add(clausule);
                }
                else
                {
                    var bonusItem = new ContractBonusViewModel(item);
                    bonusItem.LoadView();
                    bonusList.Add(bonusItem);
                }
            }

            Bonus = bonusList;
            Clausules = clausuleList;

            var motives = new ObservableCollection<UnhappinessItemViewModel>();
            foreach (var motive in contract.Unhappiness)
            {
                var motiveItem = new UnhappinessItemViewModel(motive);
                motiveItem.LoadView();
                motives.Add(motiveItem);
            }

            UnhappinessMotives = motives;
        }

        public override string SaveViewChanges()
        {
            base.SaveViewChanges();

            if (contract == null)
                return string.Empty;

            contract.ContractSignedDate = SignedDate;
            if (player != null)
                player.JoinedClubDate = JoinedClubDate;
            contract.LoyaltyBonus = LoyaltyBonus;
            contract.SquadNumber = SquadNumber;
            contract.PlayingTime = SelectedPlayingTime;

            // Only the full contract record can take a new status byte; the plain record reads it
            // only.
            if (contract is FullContract fullContract)
            {
                fullContract.TransferStatus = new ContractTransferInformation
                {
                    Transfer = (ContractTransferStatus)SelectedTransferStatus,
                    Loan = (ContractTransferStatus)SelectedLoanStatus
                };
            }

            foreach (var item in Bonus)
                item.SaveViewChanges();

            foreach (var item in Clausules)
                item.SaveViewChanges();

            foreach (var item in UnhappinessMotives)
                item.SaveViewChanges();

            return string.Empty;
        }
    }
}

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerContractViewModel
    {
        /// <summary>
        /// The contracts list's form: a full contract record, and whether it is the player's
        /// agreed future contract rather than the current one.
        /// </summary>
        public PlayerContractViewModel(Player player, FullContract contract, bool isFutureContract)
            : this(player, contract)
        {
            IsFutureContract = isFutureContract;
        }

        public bool IsFutureContract { get; }

        /// <summary>The contracts list's tab header.</summary>
        public override string HeaderDescription => IsFutureContract
            ? LanguageText.GetText("/MainWindow/Contracts/FutureContract/@Name")
            : base.HeaderDescription;
    }
}
