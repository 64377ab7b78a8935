/*
 * Edits the relation list of a game object. LoadView picks the RelationList from a Person,
 * AbstractClub or Agent, loads it, and fills Items with one loaded RelationItemViewModel per
 * relation. LoadView must run before either command, because AddNewRelation and
 * RemoveSelectedRelations work on the relations field it sets. SaveViewChanges pushes every item's
 * edits back to its relation and returns an empty string. Adding clones the first relation and
 * repoints existing items at remapped addresses; removing saves edits, removes selected relations,
 * reloads the whole view and restores a selection by position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Relations
{
    partial class RelationsViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly BaseObject gameObject;
        private readonly bool belongsToPerson;
        private RelationList relations;
        private RelationItemViewModel selectedItem;

        public RelationsViewModel(BaseObject gameObject)
        {
            this.gameObject = gameObject;
            // Decided once here and passed to every item view model; clubs get false.
            this.belongsToPerson = gameObject is Person || gameObject is Framework.GameObjects.Agent;
            IncreaseAttributesCommand = new RelayCommand2(AddNewRelation, true);
            DecreaseAttributesCommand = new RelayCommand2(RemoveSelectedRelations, true);
            Items = new ObservableCollection<RelationItemViewModel>();
            SelectedItems = new ObservableCollection<RelationItemViewModel>();
            selectedItem = null;
        }

        /// <summary>
        /// Adds a new relation.
        /// </summary>
        public ICommand IncreaseAttributesCommand { get; protected set; }
        /// <summary>
        /// Removes selected relations
        /// </summary>
        public ICommand DecreaseAttributesCommand { get; protected set; }

        /// <summary>
        /// The relations of the view.
        /// </summary>
        public ObservableCollection<RelationItemViewModel> Items
        {
            get => itemsViewModel;
            set => this.RaiseAndSetIfChanged(ref itemsViewModel, value);
        }

        /// <summary>
        /// Collection of selected relations.
        /// </summary>
        public ObservableCollection<RelationItemViewModel> SelectedItems
        {
            get => selectedItems;
            set => this.RaiseAndSetIfChanged(ref selectedItems, value);
        }

        /// <summary>
        /// The selected relation.
        /// </summary>
        public RelationItemViewModel SelectedItem
        {
            get => selectedItem;
            set => this.RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void LoadView()
        {
            // Person relations are reached through Information; any other owner type throws, so
            // only these three are supported.
            switch (gameObject)
            {
                case Person person:
                    relations = person.Information.Relations;
                    break;
                case AbstractClub club:
                    relations = club.Relations;
                    break;
                case Agent agent:
                    relations = agent.Relations;
                    break;
                default:
                    throw new Exception("Relations type not supported");
            }
            // Both collections are cleared before rebuilding, so a repeated LoadView replaces
            // items instead of appending and drops the multi-selection.
            Items.Clear();
            SelectedItems.Clear();
            relations.EnsureLoaded();
            foreach (Framework.GameObjects.Relation relation in relations)
            {
                RelationItemViewModel relationVM = new RelationItemViewModel(relation, belongsToPerson);
                relationVM.LoadView();
                Items.Add(relationVM);
            }
        }

        public string SaveViewChanges()
        {
            foreach (RelationItemViewModel item in Items)
                item.SaveViewChanges();

            return string.Empty;
        }

        private void AddNewRelation(object obj)
        {
            // A new relation is a clone of the first one, so nothing can be added while the list
            // is empty.
            Framework.GameObjects.Relation firstRelation = relations.FirstOrDefault();
            if (firstRelation == null)
                return;
            Framework.IO.Address newRelationAddress = relations.CloneObject(firstRelation);
            // Address.Zero from CloneObject is treated as a failed clone, and nothing is added.
            if (newRelationAddress == Framework.IO.Address.Zero)
                return;
            // After cloning, each item asks the list whether its relation's address was mapped to
            // a new one and takes it if so; unmapped items keep their address.
            foreach (RelationItemViewModel item in Items)
            {
                Framework.IO.Address? relationAddress = relations.GetMappedAddress(item.Relation.Address);
                if (relationAddress != null)
                    item.UpdateRelationAddress(relationAddress.Value);
            }

            // The new relation is found by the address the clone returned; if none matches, no
            // item is added.
            Framework.GameObjects.Relation newRelation = relations.FirstOrDefault(r => r.Address == newRelationAddress);
            if (newRelation == null)
                return;
            RelationItemViewModel newRelationItem = new RelationItemViewModel(newRelation, belongsToPerson);
            newRelationItem.LoadView();
            Items.Add(newRelationItem);
        }

        private void RemoveSelectedRelations()
        {
            // Item edits are written to their relations first, so the rebuild below keeps them.
            SaveViewChanges();
            // The selection is copied before the loop; an item leaves Items only when
            // relations.Remove succeeds for its relation.
            foreach (var item in SelectedItems.ToList())
            {
                if (!relations.Remove(item.Relation))
                    continue;
                Items.Remove(item);
            }

            SelectedItems.Clear();
            // index stays -1 unless the single SelectedItem is removed too; then it keeps the same
            // position clamped to the new last item. Example: five items left after the
            // multi-removal with the selected one at position 4, so removing it leaves four and
            // index = min(3, 4) = 3; if no items remain, index = -1 and the selection becomes
            // null.
            int index = -1;
            if (SelectedItem != null)
            {
                int indexOfSelectedItem = Items.IndexOf(SelectedItem);
                if (relations.Remove(SelectedItem.Relation))
                {
                    Items.Remove(SelectedItem);
                    index = Math.Min(Items.Count - 1, indexOfSelectedItem);
                }
            }
            // LoadView rebuilds Items as new objects from relations, so the selection is restored
            // by position, not by reference.
            LoadView();
            SelectedItem = index >= 0 ? Items[index] : null;
        }
    }
}
