/*
 * Presents a contract's bonuses, clauses and competition bonuses as three observable collections
 * of item view models. LoadView splits the contract's BonusAndClause list by IsClause into the
 * bonus and clause collections, wraps the competition bonuses, then resets change tracking.
 * SaveViewChanges passes saving on to every item. The add and remove commands change the
 * contract's own list and then rebuild the affected collection from it, so the contract stays the
 * source of the displayed items. After a removal, a new selection is picked near the removed
 * position.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Contracts
{
    internal class BonusAndClausesViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Constructor
        /// <summary>
        /// The collections are empty until LoadView runs; setting the contract after creating them
        /// is harmless because neither setup method reads it.
        /// </summary>
        public BonusAndClausesViewModel(ContractViewModel referenceViewModel, FullContract contract)
            : base(true)
        {
            this.referenceViewModel = referenceViewModel;
            Set_commands();
            Set_observableCollections();
            this.contract = contract;
        }
        #endregion

        #region Set observable collections
        private void Set_observableCollections()
        {
            Clauses = new ObservableCollection<ClauseItemViewModel>();
            Bonus = new ObservableCollection<BonusItemViewModel>();
            CompetitionBonuses = new ObservableCollection<CompetitionBonusItemViewModel>();
        }
        #endregion

        #region Set commands
        private void Set_commands()
        {
            AddClauseCommand = new CommandHandler(AddClause, true);
            RemoveClauseCommand = new CommandHandler(RemoveClause, true);

            AddBonusCommand = new CommandHandler(AddBonus, true);
            RemoveBonusCommand = new CommandHandler(RemoveBonus, true);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Evaluated on every read: true only when the current user type is Manager.
        /// </summary>
        public bool CanAddOrRemove => DataManager.Instance.UserType == UserType.Manager;
        public ICommand AddBonusCommand { get; protected set; }
        public ICommand RemoveBonusCommand { get; protected set; }
        public ICommand AddClauseCommand { get; protected set; }
        public ICommand RemoveClauseCommand { get; protected set; }

        private ObservableCollection<BonusItemViewModel> bonus;

        public ObservableCollection<BonusItemViewModel> Bonus
        {
            get => bonus;

            set => this.RaiseAndSetIfChanged(ref bonus, value);

        }
        private ObservableCollection<ClauseItemViewModel> clauses;

        public ObservableCollection<ClauseItemViewModel> Clauses
        {
            get => clauses;

            set => this.RaiseAndSetIfChanged(ref clauses, value);

        }
        private ClauseItemViewModel selectedClause;

        public ClauseItemViewModel SelectedClause
        {
            get => selectedClause;

            set => this.RaiseAndSetIfChanged(ref selectedClause, value);

        }

        private BonusItemViewModel selectedBonus;

        public BonusItemViewModel SelectedBonus
        {
            get => selectedBonus;

            set => this.RaiseAndSetIfChanged(ref selectedBonus, value);

        }
        private ObservableCollection<CompetitionBonusItemViewModel> competitionBonuses;

        public ObservableCollection<CompetitionBonusItemViewModel> CompetitionBonuses
        {
            get => competitionBonuses;

            set => this.RaiseAndSetIfChanged(ref competitionBonuses, value);

        }
        #endregion

        #region IGenericView
        /// <summary>
        /// ResetChangedProperties runs after all three collections have been replaced, so the reset
        /// covers those replacements.
        /// </summary>
        public void LoadView()
        {
            LoadBonus();
            LoadClauses();
            LoadCompetitionBonuses();
            ResetChangedProperties();
        }
        #endregion

        #region ISavableView
        /// <summary>
        /// The items' own return values are ignored, and this method returns an empty string
        /// whatever they report.
        /// </summary>
        public string SaveViewChanges()
        {
            foreach (var item in Bonus)
                item.SaveViewChanges();
            foreach (var item in Clauses)
                item.SaveViewChanges();
            foreach (var item in CompetitionBonuses)
                item.SaveViewChanges();
            ResetChangedProperties();
            return string.Empty;
        }
        #endregion

        #region Private commands
        private void LoadBonus()
        {
            // Bonuses are every entry whose IsClause is false; LoadClauses takes the complementary
            // set from the same list.
            var list = contract.BonusAndClause.Where(p => !p.IsClause).ToList();
            var bonus = new List<BonusItemViewModel>();
            list.ForEach(p =>
            {
                var bonusItemViewModel = new BonusItemViewModel(p);
                bonusItemViewModel.LoadView();
                bonus.Add(bonusItemViewModel);
            });

            // A new collection instance replaces the old one rather than being refilled, so any
            // previously selected item is no longer among the collection's items.
            this.Bonus = new ObservableCollection<BonusItemViewModel>(bonus);
        }

        private void LoadClauses()
        {
            var list = contract.BonusAndClause.Where(p => p.IsClause).ToList();
            var clauses = new List<ClauseItemViewModel>();
            list.ForEach(p =>
            {
                var clauseItemViewModel = new ClauseItemViewModel(p, referenceViewModel);
                clauseItemViewModel.LoadView();
                clauses.Add(clauseItemViewModel);
            });

            this.Clauses = new ObservableCollection<ClauseItemViewModel>(clauses);
        }

        private void LoadCompetitionBonuses()
        {
            // Unlike bonuses and clauses, these items are not given a LoadView call after
            // construction.
            var list = this.contract.CompetitionBonuses.Select(x => new CompetitionBonusItemViewModel(x)).ToList();
            this.CompetitionBonuses = new ObservableCollection<CompetitionBonusItemViewModel>(list);
        }

        private void AddClause(object obj)
        {
            var proto = contract.BonusAndClause;
            // The template is the first clause in this contract; failing that, it is the first
            // clause of the first player in GameContext whose contract has any clause. If neither
            // exists, nothing is added.
            var bonusAndClause = proto.FirstOrDefault(x => x.IsClause) ??
                proto.GameContext.Players.FirstOrDefault(x => x.FullContract != null && x.FullContract.BonusAndClause.Any(b => b.IsClause))?.FullContract.BonusAndClause.FirstOrDefault(x => x.IsClause);
            // Clauses are reloaded only when the result of Provider passes IsValidPointer.
            if (bonusAndClause != null && proto.Provider(bonusAndClause).IsValidPointer())
            {
                LoadClauses();
            }
        }

        private void RemoveClause(object obj)
        {
            var clause = SelectedClause;
            if (clause is not null)
            {
                var index = Clauses.IndexOf(clause);
                // The model is removed from the contract before the reload, so LoadClauses does
                // not bring it back.
                contract.BonusAndClause.Remove(clause.Bonus);
                Clauses.Remove(clause);
                LoadClauses();
                // Example: with 3 clauses and index 1 removed, 2 remain and index 1 is selected,
                // which is the clause that moved into the gap. If the clause at index 2 was
                // removed, index 1 is selected, which is the new last one.
                int? toBeSelectedIndex = GetIndexOfNextSelectedItem(index, Clauses.Count);
                // When no clauses remain, the helper returns null and FirstOrDefault sets the
                // selection to null.
                SelectedClause = toBeSelectedIndex.HasValue ? Clauses[toBeSelectedIndex.Value] : Clauses.FirstOrDefault();
            }
        }

        private void AddBonus()
        {
            var proto = contract.BonusAndClause;
            // This mirrors AddClause, but it looks for non-clause entries both in this contract
            // and in the other players' contracts.
            var bonusAndClause = proto.FirstOrDefault(x => !x.IsClause) ??
                proto.GameContext.Players.FirstOrDefault(x => x.FullContract != null && x.FullContract.BonusAndClause.Any(b => !b.IsClause))?.FullContract.BonusAndClause.FirstOrDefault(x => !x.IsClause);
            if (bonusAndClause != null && proto.Provider(bonusAndClause).IsValidPointer())
            {
                LoadBonus();
            }
        }

        private void RemoveBonus()
        {
            var bonusItem = SelectedBonus;
            if (bonusItem is not null)
            {
                var index = Bonus.IndexOf(bonusItem);
                // The bonus is taken out of the contract first so that LoadBonus rebuilds the list
                // without it.
                contract.BonusAndClause.Remove(bonusItem.Bonus);
                Bonus.Remove(bonusItem);

                LoadBonus();

                int? toBeSelectedIndex = GetIndexOfNextSelectedItem(index, Bonus.Count);

                SelectedBonus = toBeSelectedIndex.HasValue ? Bonus[toBeSelectedIndex.Value] : Bonus.FirstOrDefault();
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns null for an empty list. Otherwise it keeps the old index while that index is
        /// still in range, or else steps back one, with a floor of 0. Example: previous index 4
        /// with 4 items left gives 3.
        /// </summary>
        private int? GetIndexOfNextSelectedItem(int previousItemIndex, int currentNumberOfItems)
        {
            if (currentNumberOfItems <= 0)
                return null;

            if (currentNumberOfItems > previousItemIndex)
            {
                return previousItemIndex;
            }

            return Math.Max(0, previousItemIndex - 1);
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Both the reference view model and the contract are shared objects. Add and remove change
        /// the contract's BonusAndClause list directly, and the reference view model is passed to
        /// every clause item.
        /// </summary>
        private readonly FullContract contract;
        private readonly ContractViewModel referenceViewModel;
        #endregion
    }
}
