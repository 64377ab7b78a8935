/*
 * Models one node of a column-picker tree, where nodes with Items act as groups and nodes without
 * them are selectable columns. Selecting a column pushes a refresh up through every ancestor, so
 * their IsSelected and IsVisible bindings update and the root's callback fires. IsVisible combines
 * the search state set by FilterBy with selection state, so selected columns drop out of the
 * pickable list. GetSelectedColumns gathers the selected columns from the whole subtree in Order
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Settings.Columns {
    internal class SelectableColumnViewModel : ViewModel {
        private readonly Action? selectionChangedAction;

        /// <summary>
        /// Builds a root node with no parent. Only nodes built here carry a callback, which runs
        /// when a descendant's selection changes.
        /// </summary>
        public SelectableColumnViewModel(Action? selectionChangedAction)
            : this(string.Empty, string.Empty, null, false) {
            Name = string.Empty;
            this.selectionChangedAction   =  selectionChangedAction;
        }

        public SelectableColumnViewModel(string name, string path, SelectableColumnViewModel? parent,
            bool isSelected) : base(false) {
            Name = name;
            Path = path;
            selectionChangedAction = null;
            // int.MaxValue makes a column with no assigned position sort after every ordered one.
            order = int.MaxValue;
            this.parent = parent;
            this.isSelected = isSelected;
        }

        private string name;

        public string Name {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        private string path;

        public string Path {
            get => path;
            set => RaiseAndSetIfChanged(ref path, value);
        }

        private bool isExpanded;

        public bool IsExpanded {
            get => isExpanded;
            set => RaiseAndSetIfChanged(ref isExpanded, value);
        }

        private int order;

        public int Order {
            get => order;
            set => RaiseAndSetIfChanged(ref order, value);
        }

        private ObservableCollection<SelectableColumnViewModel> items;

        public ObservableCollection<SelectableColumnViewModel> Items {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public bool HasChilds => Items is { Count: > 0 };

        private bool isSelected;

        public bool IsSelected {
            // Group nodes always read as unselected, whatever the field holds, so only leaves can
            // be selected.
            get => HasChilds is false && isSelected;
            set {
                if (HasChilds is false) {
                    if (value is true) {
                        // A newly selected leaf gets int.MaxValue, so it sorts after columns that
                        // already have an Order.
                        order = int.MaxValue;
                    }

                    RaiseAndSetIfChanged(ref isSelected, value);
                    RaisePropertyChanged(nameof(IsVisible));

                    // Pushing the change up makes every ancestor raise IsSelected and IsVisible
                    // again.
                    SelectableColumnViewModel? parent1 = parent;
                    if (parent1 is null) {
                        return;
                    }

                    parent1.RefreshParentIsSelectedToggle();
                }
            }
        }

        private bool? isVisible;

        public bool IsVisible {
            get {
                // Hide sets false and UnHide sets null. A group hidden by the filter still shows
                // while any child remains visible.
                if (isVisible.HasValue) {
                    if (isVisible.Value is false) {
                        if (HasChilds) {
                            return Items.Any(x => x.IsVisible);
                        }

                        return false;
                    }

                    return true;
                }

                // With no filter applied, a group shows while at least one child is unselected,
                // and a leaf shows only while it is unselected.
                if (HasChilds) {
                    return Items.Any(x => x.IsSelected is false);
                }

                return isSelected is false;
            }
        }

        private SelectableColumnViewModel? parent;

        public void Hide() {
            isVisible = false;
            RaisePropertyChanged(nameof(IsVisible));
        }

        public void UnHide() {
            isVisible = null;
            RaisePropertyChanged(nameof(IsVisible));
        }

        public override string ToString() =>
            $"{name} (Order: {Order})";

        /// <summary>
        /// The recursion reaches the root and runs its callback before this node's own callback is
        /// checked.
        /// </summary>
        private void RefreshParentIsSelectedToggle() {
            RaisePropertyChanged(nameof(IsSelected));
            RaisePropertyChanged(nameof(IsVisible));

            SelectableColumnViewModel? parent1 = parent;

            if (parent1 is not null) {
                parent1.RefreshParentIsSelectedToggle();
            }

            Action? action = selectionChangedAction;
            if (action is null) {
                return;
            }

            action();
        }

        /// <summary>
        /// Takes the selected direct children plus the selected columns found recursively below,
        /// then sorts them by Order. For example, orders 3, int.MaxValue and 1 come back as 1, 3,
        /// int.MaxValue, and ties keep collection order because OrderBy is stable.
        /// </summary>
        public IList<SelectableColumnViewModel> GetSelectedColumns() => items
           .Where(x => x.IsSelected)
           .Concat(Items.SelectMany(x => x.GetSelectedColumns()))
           .OrderBy(x => x.Order)
           .ToList();

        /// <summary>
        /// Children are filtered first so that this node's IsVisible, which checks them, sees their
        /// new state. Matching is a case-insensitive substring test: with "id", "OrderId" is
        /// unhidden and "Name" is hidden, and blank criteria unhide every node.
        /// </summary>
        public void FilterBy(string searchCriteria) {
            foreach (SelectableColumnViewModel item in Items) {
                item.FilterBy(searchCriteria);
            }

            if (string.IsNullOrWhiteSpace(searchCriteria) ||
                name.ToLowerInvariant().Contains(searchCriteria.ToLowerInvariant())) {
                UnHide();
                return;
            }

            Hide();
        }
    }
}
