/*
 * Presents one team's players and runs bulk actions over the whole Players collection: applying
 * named presets, freezing or unfreezing, creating history points, raising a click event for every
 * item, and shifting contract expiry dates. Players is a new collection filled from the team's
 * players, and every action iterates it rather than the team itself. Only preset execution calls
 * Refresh afterwards; the contract and freeze actions edit the listed players in place.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Players;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    partial class PlayersViewModel : ViewModel
    {
        private PresetManager presetManager;

        private Team team;

        private string teamName;
        /// <summary>
        /// Computed once from the team's ToString and cached; if that returns an empty string, it
        /// is recomputed on each read. The team must be set before the first read.
        /// </summary>
        public string TeamName
        {
            get
            {
                if (string.IsNullOrEmpty(teamName))
                {
                    teamName = this.team.ToString();
                }

                return teamName;
            }
        }




        public ICommand ExecutePresetCommand { get; protected set; }

        public ICommand CreateHistoryPointsCommand { get; protected set; }

        public ICommand SelectAllCommand { get; protected set; }

        public ICommand FreezeSelectedCommand { get; protected set; }

        public ICommand UnFreezeSelectedCommand { get; protected set; }

        public ICommand RenewContractsCommand { get; protected set; }

        public ICommand ExpireContractsCommand { get; protected set; }

        public ICommand AddOneYearContractCommand { get; protected set; }

        public ICommand RemoveOneYearContractCommand { get; protected set; }



        public ObservableCollection<Player> Players
        {
            get { return players; }
            set { RaiseAndSetIfChanged(ref players, value); }
        }

        /// <summary>
        /// Replaces Players with a new collection rather than editing the existing one, so preset
        /// changes to the team's roster show up.
        /// </summary>
        public void Refresh()
        {
            this.Players = new ObservableCollection<Player>(this.team.Players);
        }

        /// <summary>
        /// Blank or whitespace names are ignored, so no preset is applied and no refresh happens.
        /// </summary>
        private void ExecutePreset(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return;
            this.presetManager.ApplyPreset(name, this.Players, PresetActionTargetType.Player);
            this.Refresh();
        }

        /// <summary>
        /// A non-string command parameter becomes null through the as cast, and ExecutePreset then
        /// ignores it.
        /// </summary>
        private void ExecutePresetFromParameter(object name)
        {
            this.ExecutePreset(name as string);
        }

        /// <summary>
        /// Pulls each contract's expiry back one year only if more than a year remains. For
        /// example, an expiry 800 days away becomes about 435 days away, while one 300 days away is
        /// left unchanged.
        /// </summary>
        private void RemoveOneYearContract()
        {
            Contract contract;
            DateTime date;
            foreach (Player player in this.Players)
            {
                if (!player.HasContract) continue;
                date = player.Context.CurrentDate;
                contract = player.Contract;
                // Contracts already expired or expiring today are left alone.
                if (contract.ContractExpiryDate <= date) continue;
                if ((contract.ContractExpiryDate - date).TotalDays <= 365) continue;
                contract.ContractExpiryDate = contract.ContractExpiryDate.AddYears(-1);
            }
        }

        /// <summary>
        /// Players without a contract are skipped. AddYears maps 29 February to 28 February in a
        /// non-leap target year.
        /// </summary>
        private void AddOneYearContract()
        {
            foreach (Player player in this.Players)
            {
                if (!player.HasContract) continue;
                player.Contract.ContractExpiryDate = player.Contract.ContractExpiryDate.AddYears(1);
            }
        }

        /// <summary>
        /// Sets every contract's expiry to the player's own context date, not to a shared date.
        /// </summary>
        private void ExpireContracts()
        {
            foreach (Player player in this.Players)
            {
                if (!player.HasContract) continue;
                player.Contract.ContractExpiryDate = player.Context.CurrentDate;
            }
        }

        /// <summary>
        /// Extends each existing contract by four years from its current expiry, not from today.
        /// </summary>
        private void RenewContracts()
        {
            foreach (Player player in this.Players)
            {
                if (!player.HasContract) continue;
                player.Contract.ContractExpiryDate = player.Contract.ContractExpiryDate.AddYears(4);
            }
        }

        /// <summary>
        /// Acts on every listed player, not a separate selection.
        /// </summary>
        private void UnFreezeSelected()
        {
            FreezeManager fm = FreezeManager.GetInstance();

            foreach (Player player in this.Players)
            {
                fm.RemovePlayerFreeze(player, false);
            }
        }

        private void FreezeSelected()
        {
            FreezeManager fm = FreezeManager.GetInstance();
            foreach (Player player in this.Players)
            {
                fm.FreezePlayer(player);
            }
        }



        /// <summary>
        /// Announces the whole Players collection as clicked items through the shared event hub.
        /// </summary>
        private void SelectAll()
        {
            ClickEventHub.Raise(this, new ItemsClickedEventArgs(this.Players));
        }



        private void CreateHistoryPoints()
        {
            foreach (Player player in this.Players)
            {
                ProgressStorage.CreateHistoryPointsFromPlayer(player);
            }
        }

        private object contextMenu;
        public object ContextMenu
        {
            get
            {
                if (this.contextMenu == null)
                {
                    this.contextMenu = null;
                }

                return this.contextMenu;
            }
            set { RaiseAndSetIfChanged(ref this.contextMenu, value); }
        }
    }
}
