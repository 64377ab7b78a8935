/*
 * Backs a page that lists future transfers. LoadView builds a deferred query that pairs each
 * transfer date with its accepted transfer infos, then shows every row. UpdateFilters runs when
 * ApplyFiltersCommand fires or when the unimportant-transfers preset is switched on. It re-runs
 * that query through the enabled range filters into a fresh Items collection. The filter flags and
 * bounds are plain notifying properties that only take effect on the next UpdateFilters call, and
 * LoadView has to run first because the query field stays unset until then.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    internal partial class FutureTransfersPageViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Supplies TransferDates and TransferInfoes; when it is null, LoadView returns and the
        /// page stays empty.
        /// </summary>
        private readonly IGameEntity gameContext;

        /// <summary>
        /// Unfiltered deferred query set by LoadView; each UpdateFilters call enumerates it again
        /// from the start.
        /// </summary>
        private IEnumerable<FutureTransferViewModel> allFutureTransfers;
        private FutureTransferViewModel selectedItem;

        /// <summary>
        /// Held as the negation of ShowUnImportantTransfers, and set to true by LoadView.
        /// </summary>
        private bool showAllTransfers;
        private bool showUnImportantTransfers;

        private bool filterByBuyerReputation;
        private bool filterBySellerReputation;
        private bool filterByTransferValue;
        private bool filterByTransferDate;
        /// <summary>
        /// Three-way filter: null skips the check, true keeps rows whose buyer is from a playable
        /// league, and false keeps the other rows.
        /// </summary>
        private bool? filterByPlayableLeague;

        private short minimumBuyerReputation;
        private short maximumBuyerReputation;

        private short minimumSellerReputation;
        private short maximumSellerReputation;

        private int minimumTransferValue;
        private int maximumTransferValue;

        private System.DateTime minimumTransferDate;
        private System.DateTime maximumTransferDate;

        public FutureTransfersPageViewModel(IGameEntity gameContext)
        {
            this.gameContext = gameContext;

            // Filters apply only when this command or the unimportant-transfers preset calls
            // UpdateFilters, not when a single filter property changes.
            this.ApplyFiltersCommand = new RelayCommand(this.UpdateFilters, true);
        }

        public ICommand ApplyFiltersCommand { get; private set; }

        public FutureTransferViewModel SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.selectedItem, value);
                // HasSelectedItem is derived from selectedItem, so its change is announced by hand
                // on every set.
                this.RaisePropertyChanged(nameof(this.HasSelectedItem));
            }
        }

        public bool HasSelectedItem
        {
            get
            {
                return this.selectedItem != null;
            }
        }

        public ObservableCollection<FutureTransferViewModel> Items
        {
            get
            {
                // Backed by filteredFutureTransfers; the collection is replaced as a whole, not
                // edited, so bindings see one property change per filter run.
                return this.filteredFutureTransfers;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filteredFutureTransfers, value);
            }
        }

        /// <summary>
        /// Has no setter; only ShowUnImportantTransfers and LoadView change it, and they raise its
        /// notification themselves.
        /// </summary>
        public bool ShowAllTransfers
        {
            get
            {
                return this.showAllTransfers;
            }
        }

        public bool ShowUnImportantTransfers
        {
            get
            {
                return this.showUnImportantTransfers;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.showUnImportantTransfers, value);

                // Switching the preset on turns both reputation filters on with bounds 0 to 4000,
                // turns the value and date filters off, keeps only buyers outside playable
                // leagues, and applies all of this at once. Switching it off leaves the filters
                // and Items as they are.
                if (value)
                {
                    this.FilterByBuyerReputation = true;
                    this.FilterBySellerReputation = true;
                    this.FilterByTransferValue = false;
                    this.FilterByTransferDate = false;

                    this.MinimumBuyerReputation = 0;
                    this.MaximumBuyerReputation = 4000;

                    this.MinimumSellerReputation = 0;
                    this.MaximumSellerReputation = 4000;

                    this.FilterByPlayableLeague = false;

                    this.UpdateFilters();
                }

                // Assigns the field directly, so the notification below has to be raised by hand.
                this.showAllTransfers = !value;

                this.RaisePropertyChanged(nameof(this.ShowAllTransfers));
            }
        }

        public bool FilterByBuyerReputation
        {
            get
            {
                return this.filterByBuyerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filterByBuyerReputation, value);
            }
        }

        public bool FilterBySellerReputation
        {
            get
            {
                return this.filterBySellerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filterBySellerReputation, value);
            }
        }

        public bool FilterByTransferValue
        {
            get
            {
                return this.filterByTransferValue;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filterByTransferValue, value);
            }
        }

        public bool FilterByTransferDate
        {
            get
            {
                return this.filterByTransferDate;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filterByTransferDate, value);
            }
        }

        public bool? FilterByPlayableLeague
        {
            get
            {
                return this.filterByPlayableLeague;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.filterByPlayableLeague, value);
            }
        }

        /// <summary>
        /// Like the other bounds, this one is inclusive and is read when UpdateFilters enumerates
        /// its chain; if a minimum is above its maximum, no row passes that filter.
        /// </summary>
        public short MinimumBuyerReputation
        {
            get
            {
                return this.minimumBuyerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.minimumBuyerReputation, value);
            }
        }

        public short MaximumBuyerReputation
        {
            get
            {
                return this.maximumBuyerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.maximumBuyerReputation, value);
            }
        }

        public short MinimumSellerReputation
        {
            get
            {
                return this.minimumSellerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.minimumSellerReputation, value);
            }
        }

        public short MaximumSellerReputation
        {
            get
            {
                return this.maximumSellerReputation;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.maximumSellerReputation, value);
            }
        }

        public int MinimumTransferValue
        {
            get
            {
                return this.minimumTransferValue;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.minimumTransferValue, value);
            }
        }

        public int MaximumTransferValue
        {
            get
            {
                return this.maximumTransferValue;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.maximumTransferValue, value);
            }
        }

        public System.DateTime MinimumTransferDate
        {
            get
            {
                return this.minimumTransferDate;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.minimumTransferDate, value);
            }
        }

        public System.DateTime MaximumTransferDate
        {
            get
            {
                return this.maximumTransferDate;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref this.maximumTransferDate, value);
            }
        }

        /// <summary>
        /// With no context this returns early, leaving both the query and Items unset.
        /// </summary>
        public void LoadView()
        {
            if (this.gameContext == null)
            {
                return;
            }

            // Deferred query, first run below. Each UpdateFilters call enumerates it again, builds
            // new FutureTransferViewModel instances and rescans TransferInfoes once per
            // TransferDate. Only CONTRACT_ACCEPTED infos are kept, and a transfer date that
            // matches several of them yields one row per match.
            this.allFutureTransfers =
                this.gameContext.TransferDates
                .SelectMany(transferDate =>
                    this.gameContext.TransferInfoes
                    .Where(transferInfo =>
                        transferInfo.TransferId == transferDate.TransferId &&
                        transferInfo.Status == TransferStage.CONTRACT_ACCEPTED)
                    .Select(transferInfo => new FutureTransferViewModel(transferInfo, transferDate)));

            // Runs the query once so the page opens with every row and no filter applied.
            this.Items = new ObservableCollection<FutureTransferViewModel>(this.allFutureTransfers);
            // Sets the field directly because the property has no setter; without the notification
            // below, bindings would keep the old value.
            this.showAllTransfers = true;
            this.RaisePropertyChanged(nameof(this.ShowAllTransfers));
        }

        public string SaveViewChanges()
        {
            // Only the selected row is asked to save; edits held by other rows are not saved here.
            // The result is always an empty string.
            if (this.SelectedItem != null)
            {
                this.SelectedItem.SaveViewChanges();
            }

            return string.Empty;
        }

        private void UpdateFilters()
        {
            // Each run starts again from the unfiltered query, so filters never stack across runs.
            var items = this.allFutureTransfers.AsEnumerable();

            if (this.FilterByBuyerReputation)
            {
                // Each enabled filter narrows the chain. The lambdas read the bounds through this
                // when the collection below enumerates them, so the current values are used. For
                // example, with bounds 0 to 4000, a buyer reputation of 4000 is kept and 4001 is
                // dropped.
                items = items.Where(p => p.BuyerReputation >= this.MinimumBuyerReputation && p.BuyerReputation <= this.MaximumBuyerReputation);
            }

            if (this.FilterBySellerReputation)
            {
                items = items.Where(p => p.SellerReputation >= this.MinimumSellerReputation && p.SellerReputation <= this.MaximumSellerReputation);
            }

            if (this.FilterByTransferValue)
            {
                items = items.Where(p => p.Value >= this.MinimumTransferValue && p.Value <= this.MaximumTransferValue);
            }

            if (this.FilterByTransferDate)
            {
                items = items.Where(p => p.TransferDate >= this.MinimumTransferDate && p.TransferDate <= this.MaximumTransferDate);
            }

            // Null means no playable-league check, so every row passes this step.
            if (this.FilterByPlayableLeague != null)
            {
                items = items.Where(p => p.BuyerIsFromPlayableLeague == this.FilterByPlayableLeague.Value);
            }

            // Enumerating here builds new row view models from the query, so the rows in the new
            // Items are different instances from earlier ones, SelectedItem included.
            this.Items = new ObservableCollection<FutureTransferViewModel>(items);
        }
    }
}
