/*
 * Extends the contract editor with data specific to a player. It holds the dates, loyalty bonus,
 * squad number and happiness, pick lists for playing time, transfer status and loan status, and
 * collections of bonus, clause and unhappiness item view models. Two handlers work on unhappiness.
 * One closes the listed motives through their view models. The other changes the underlying
 * contract directly and then calls LoadView, so the view is rebuilt from the contract's updated
 * data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal partial class PlayerContractViewModel : ContractViewModel
    {
        private DateTime signedDate;
        private DateTime joinedClubDate;
        private long loyaltyBonus;
        private sbyte squadNumber;
        private sbyte happines;
        private IEnumerable<PlayingTime> playingTimeList;
        private PlayingTime selectedPlayingTime;
        private IEnumerable<TransfStatus> transferStatusList;
        private IEnumerable<TransfStatus> loanStatusList;
        private TransfStatus selectedTransferStatus;
        private TransfStatus selectedLoanStatus;
        private readonly Player player;

        /// <summary>
        /// The setters are protected, so these commands can only be assigned from within this class
        /// hierarchy.
        /// </summary>
        public ICommand AddUnhappinessMotiveCommand { get; protected set; }
        public ICommand ClearUnhappinessMotivesCommand { get; protected set; }

        public IEnumerable<TransfStatus> LoanStatusList { get => loanStatusList; set => RaiseAndSetIfChanged(ref loanStatusList, value); }
        public TransfStatus SelectedLoanStatus { get => selectedLoanStatus; set => RaiseAndSetIfChanged(ref selectedLoanStatus, value); }
        public IEnumerable<TransfStatus> TransferStatusList { get => transferStatusList; set => RaiseAndSetIfChanged(ref transferStatusList, value); }
        public TransfStatus SelectedTransferStatus { get => selectedTransferStatus; set => RaiseAndSetIfChanged(ref selectedTransferStatus, value); }
        public IEnumerable<PlayingTime> PlayingTimeList { get => playingTimeList; set => RaiseAndSetIfChanged(ref playingTimeList, value); }
        public PlayingTime SelectedPlayingTime { get => selectedPlayingTime; set => RaiseAndSetIfChanged(ref selectedPlayingTime, value); }
        /// <summary>
        /// Bonus and Clausules hold separate editors. Clauses use ContractClausuleViewModel, which
        /// saves only the fields that their type uses.
        /// </summary>
        public ObservableCollection<ContractBonusViewModel> Bonus { get => bonus; set => RaiseAndSetIfChanged(ref bonus, value); }
        public ObservableCollection<ContractClausuleViewModel> Clausules { get => clausules; set => RaiseAndSetIfChanged(ref clausules, value); }
        public ObservableCollection<UnhappinessItemViewModel> UnhappinessMotives { get => unhappinessMotives; set => RaiseAndSetIfChanged(ref unhappinessMotives, value); }

        public DateTime SignedDate { get => signedDate; set => RaiseAndSetIfChanged(ref signedDate, value); }
        public DateTime JoinedClubDate { get => joinedClubDate; set => RaiseAndSetIfChanged(ref joinedClubDate, value); }
        public long LoyaltyBonus { get => loyaltyBonus; set => RaiseAndSetIfChanged(ref loyaltyBonus, value); }
        public sbyte SquadNumber { get => squadNumber; set => RaiseAndSetIfChanged(ref squadNumber, value); }
        public sbyte Happines { get => happines; set => RaiseAndSetIfChanged(ref happines, value); }

        /// <summary>
        /// Changes only the EndDate of each item view model, setting it to the game's current date.
        /// Nothing reaches the contract until those items are saved.
        /// </summary>
        private void ClearUnhappinessMotives(object obj)
        {
            foreach (var unhappiness in UnhappinessMotives)
            {
                unhappiness.EndDate = GameSession.GetGame(true).CurrentDate;
            }
        }

        /// <summary>
        /// Branches on how many motives the contract currently records.
        /// </summary>
        private void AddUnhappinessMotive(object obj)
        {
            var count = contract.NumberOfUnhappinessMotives;
            var unhappiness = contract.Unhappiness;

            // When the contract has no motives, it borrows the first unhappiness entry from any
            // player in the same context whose contract has one. It passes that entry to
            // AllocateObject and then points the contract's UnhappinessAddress at the collection's
            // BaseAddress.
            if (count == 0)
            {
                var motives = this.player.Context
                    .PlayerList.FirstOrDefault(p => p.HasContract && (p.Contract.NumberOfUnhappinessMotives > 0))?
                    .Contract.Unhappiness.FirstOrDefault();

                // If no player in the context has a motive, the null-conditional chain yields
                // null. In that case the contract is left unchanged, but the view is still
                // reloaded.
                if (motives != null)
                {
                    unhappiness.AllocateObject(motives);
                    contract.UnhappinessAddress = unhappiness.BaseAddress;
                }
            }
            else
            {
                // When motives already exist, each one has its EndDate set to 1 January 1900 on
                // the contract objects themselves.
                foreach (var item in unhappiness)
                {
                    item.EndDate = new DateTime(1900, 1, 1);
                }
            }

            // Reloads the view so it shows whatever changes were made to the contract above.
            LoadView();
        }
    }
}
