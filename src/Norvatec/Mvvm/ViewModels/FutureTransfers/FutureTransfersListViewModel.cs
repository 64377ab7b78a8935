/*
 * Lists the player's confirmed future transfers as one view model per transfer and saves them
 * back. LoadView rebuilds the whole list from the transfer manager on each call, keeping the
 * previous selection when that offer is still present. SaveViewChanges passes the save on to every
 * loaded transfer view model.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Common;
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norvatec.Mvvm.ViewModels.MassEdit.Common;
using Avalonia.Threading;
using System.Linq;
using Norvatec.Framework.GameObjects.Transfers;

namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    class FutureTransfersListViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Player currentPlayer;

        private ObservableCollection<FutureTransferViewModel> futureTransfers;

        private FutureTransferViewModel selectedItem;


        public FutureTransfersListViewModel(Player player)
            : base(false)
        {
            this.currentPlayer = player;
            this.Items = new ObservableCollection<FutureTransferViewModel>();
        }

        public ObservableCollection<FutureTransferViewModel> Items { get => futureTransfers; set => this.RaiseAndSetIfChanged(ref this.futureTransfers, value); }

        public FutureTransferViewModel SelectedItem { get => selectedItem; set => this.RaiseAndSetIfChanged(ref this.selectedItem, value); }

        /// <summary>
        /// Computed from Items, so it raises no change notice of its own; LoadView raises one after
        /// Items is replaced.
        /// </summary>
        public bool HasMultipleItems => this.Items != null && this.Items.Count > 1;

        public void LoadView()
        {
            // Only the offer id is kept, because the old view model objects are discarded when the
            // list is rebuilt.
            var previousSelectedItemOfferId = this.selectedItem?.OfferId;

            var confirmedTransfers = this.currentPlayer.GameContext.TransferManager.GetConfirmedTransfers(this.currentPlayer);

            var loadedFutureTransfers = new List<FutureTransferViewModel>();
            foreach (var confirmedTransfer in confirmedTransfers)
            {
                // Each confirmed transfer is a pair whose two parts go straight into the
                // per-transfer view model, which must load itself before it is shown.
                var transfer = new FutureTransferViewModel(confirmedTransfer.Item1, confirmedTransfer.Item2);
                transfer.LoadView();

                loadedFutureTransfers.Add(transfer);
            }

            this.Items = new ObservableCollection<FutureTransferViewModel>(loadedFutureTransfers);

            // Restores the earlier selection by offer id, else falls back to the first item, or
            // null when the list is empty. With no earlier selection, the lookup matches an
            // OfferId of 0.
            this.SelectedItem = this.Items.FirstOrDefault(x=>x.OfferId == previousSelectedItemOfferId.GetValueOrDefault(0)) ?? this.Items.FirstOrDefault();

            this.RaisePropertyChanged(nameof(this.HasMultipleItems));
        }

        public string SaveViewChanges()
        {
            // Every transfer is saved, and nothing in the result reflects the individual saves.
            foreach (var transfer in this.Items)
            {
                transfer.SaveViewChanges();
            }

            return string.Empty;
        }
    }
}
