/*
 * Keeps a user-edited list of relation filter rows and tests an entity's relation list against
 * them. Rows are added and removed through the two commands, and a game context handed over by
 * UpdateDataFromGameContext reaches existing rows only on the next LoadView. Subclasses call
 * AllFiltersMatches from their own Filter methods.
 */
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Common
{
    internal abstract class BaseSearchRelationsViewModel : ViewModel
    {
        protected readonly bool belongsToPerson;

        protected GameContext gameContext;

        protected ObservableCollection<SearchRelationItemViewModel> itemsViewModel;
        protected ObservableCollection<SearchRelationItemViewModel> selectedItems;
        protected SearchRelationItemViewModel selectedItem;

        /// <summary>
        /// Set by the constructor and by UpdateDataFromGameContext, and cleared by LoadView, so
        /// rows are refreshed at most once per new context.
        /// </summary>
        protected bool mustReloadView;

        public BaseSearchRelationsViewModel(bool belongsToPerson) : base(initialize: false)
        {
            this.belongsToPerson = belongsToPerson;
            Items = new ObservableCollection<SearchRelationItemViewModel>();
            SelectedItems = new ObservableCollection<SearchRelationItemViewModel>();
            selectedItem = null;
            mustReloadView = true;

            IncreaseAttributesCommand = new RelayCommand(AddNewRelation, true);
            DecreaseAttributesCommand = new RelayCommand(RemoveSelectedRelations, true);
        }

        public ICommand IncreaseAttributesCommand { get; protected set; }

        public ICommand DecreaseAttributesCommand { get; protected set; }

        public ObservableCollection<SearchRelationItemViewModel> Items
        {
            get => itemsViewModel;
            set => this.RaiseAndSetIfChanged(ref itemsViewModel, value);
        }

        public ObservableCollection<SearchRelationItemViewModel> SelectedItems
        {
            get => selectedItems;
            set => this.RaiseAndSetIfChanged(ref selectedItems, value);
        }

        public SearchRelationItemViewModel SelectedItem
        {
            get => selectedItem;
            set => this.RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void UpdateDataFromGameContext(GameContext gameContext)
        {
            this.gameContext = gameContext;
            this.mustReloadView = true;
        }

        /// <summary>
        /// Rows added after the last context update already received the current context in their
        /// constructor, so only the flag decides whether to refresh all rows.
        /// </summary>
        public void LoadView()
        {
            if (this.mustReloadView)
            {
                this.mustReloadView = false;
                foreach (var item in Items)
                {
                    item.UpdateDataFromGameContext(gameContext);
                }
            }
        }

        private void AddNewRelation(object _)
        {
            // Rows take the context current at creation time. If no context has been supplied yet,
            // this is the field's default.
            var newItem = new SearchRelationItemViewModel(gameContext, belongsToPerson);
            Items.Add(newItem);
        }

        private void RemoveSelectedRelations()
        {
            // The selection is copied because SelectedItems is cleared before the removal loop,
            // which would otherwise iterate an empty list.
            var selectedToRemove = SelectedItems.ToList();
            if (SelectedItem != null)
            {
                selectedToRemove.Add(SelectedItem);
            }

            SelectedItem = null;
            SelectedItems.Clear();

            foreach (var item in selectedToRemove)
            {
                Items.Remove(item);
            }

            if (SelectedItem is not null)
            {
                Items.Remove(SelectedItem);
            }
        }

        /// <summary>
        /// Each filter row must be matched by a distinct relation. A matched row is removed, so one
        /// relation can satisfy at most one row. Example: rows A and B, relation r1 matching both
        /// and r2 matching only B. r1 takes A, the first in order, and r2 takes B, so the result is
        /// true. With no rows the method returns true.
        /// </summary>
        protected bool AllFiltersMatches(RelationList relations)
        {
            var itemsToVerify = Items.ToList();
            foreach (var relation in relations)
            {
                foreach (var item in itemsToVerify)
                {
                    if (item.Matches(relation))
                    {
                        itemsToVerify.Remove(item);
                        // The break is required because itemsToVerify was just modified, and
                        // continuing the foreach over it would throw.
                        break;
                    }
                }
                // Stops scanning relations as soon as every row is satisfied.
                if (!itemsToVerify.Any())
                {
                    break;
                }
            }

            return !itemsToVerify.Any();
        }

        public void ResetFilters()
        {
            Items.Clear();
            SelectedItems.Clear();
            SelectedItem = null;
        }
    }
}
