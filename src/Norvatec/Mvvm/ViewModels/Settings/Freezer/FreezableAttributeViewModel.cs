/*
 * Builds a tree of checkable settings nodes, each with a name, a path and two tri-state flags,
 * IsSelected and CanIncrease. A node with children works out both flags from its children rather
 * than its own fields, and setting a flag on it pushes the value down to them. Each node holds its
 * parent, so a change walks upward and re-raises the worked-out flags on every ancestor. FilterBy
 * hides nodes whose names miss a search, and hidden children are left out of the flags.
 */
using ReactiveUI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Settings.Freezer
{
    internal class FreezableAttributeViewModel : ViewModel
    {
        private string name;
        private string path;

        private ObservableCollection<FreezableAttributeViewModel> items;
        private bool? isSelected;
        private bool? canIncrease;
        private bool isExpanded;

        private FreezableAttributeViewModel parent;
        private bool? isVisible;

        /// <summary>
        /// Creates a root node with an empty path and no parent, so changes here notify no
        /// ancestor.
        /// </summary>
        public FreezableAttributeViewModel(string name)
            : this(name, string.Empty, null)
        {
        }

        public FreezableAttributeViewModel(string name, string path, FreezableAttributeViewModel parent)
            : base(isLocalizable: false)
        {
            Name = name;
            Path = path;

            // Stored without a change notice; the parent is only used to send refresh calls
            // upward.
            this.parent = parent;
        }

        public string Name
        {
            get => name;
            set => this.RaiseAndSetIfChanged(ref name, value);
        }

        public string Path
        {
            get => path;
            set => this.RaiseAndSetIfChanged(ref path, value);
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set => this.RaiseAndSetIfChanged(ref isExpanded, value);
        }

        public ObservableCollection<FreezableAttributeViewModel> Items
        {
            get => items;
            set => this.RaiseAndSetIfChanged(ref items, value);
        }

        /// <summary>
        /// False both when Items was never assigned and when it is empty; such a node answers
        /// IsSelected and CanIncrease from its own fields.
        /// </summary>
        public bool HasChilds => Items != null && Items.Count > 0;

        public bool SelectedHasThreeState => !IsSelected.HasValue;

        public bool CanIncreaseHasThreeState => !CanIncrease.HasValue;

        /// <summary>
        /// A null field means not filtered out, so the node shows. A false field still shows the
        /// node if any child is visible, checked recursively, so a parent whose own name misses the
        /// search stays in view to hold a matching descendant.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                if (isVisible.HasValue)
                {
                    if (isVisible.Value)
                    {
                        return true;
                    }
                    else
                    {
                        if (HasChilds)
                        {
                            return Items.Any(x => x.IsVisible);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        public void Hide()
        {
            isVisible = false;
            RaisePropertyChanged(nameof(IsVisible));
        }

        public void UnHide()
        {
            isVisible = null;
            RaisePropertyChanged(nameof(IsVisible));
        }

        public void FilterBy(string searchCriteria)
        {
            // Children are filtered first so that this node's IsVisible, which reads their state,
            // sees the new result.
            foreach (var child in Items)
            {
                child.FilterBy(searchCriteria);
            }

            if (string.IsNullOrWhiteSpace(searchCriteria))
            {
                UnHide();
            }
            else
            {
                // Case-insensitive substring match: a search of "spe" keeps a node named "Speed".
                if (name.ToLowerInvariant().Contains(searchCriteria.ToLowerInvariant()))
                {
                    UnHide();
                }
                else
                {
                    Hide();
                }
            }

            // Visibility changes which children feed the worked-out flags, so these are re-raised
            // even though no field of this node changed.
            RaisePropertyChanged(nameof(IsSelected));
            RaisePropertyChanged(nameof(CanIncrease));
            RaisePropertyChanged(nameof(CanIncreaseHasThreeState));
            RaisePropertyChanged(nameof(SelectedHasThreeState));
        }

        public bool? IsSelected
        {
            get
            {
                if (HasChilds)
                {
                    // Only visible children count: true, true gives true, while true, false or any
                    // null gives null. If every child is hidden, All over an empty sequence is
                    // true, so the node reads as selected.
                    if (VisibleItems.All(x => x.IsSelected.HasValue && x.IsSelected.Value))
                    {
                        return true;
                    }
                    else if (VisibleItems.All(x => x.IsSelected.HasValue && !x.IsSelected.Value))
                    {
                        return false;
                    }
                    else
                    {
                        return null;
                    }
                }

                return isSelected;
            }
            set
            {
                if (HasChilds)
                {
                    // Hidden children keep their value, so once the filter is cleared the node can
                    // read as mixed.
                    foreach (FreezableAttributeViewModel child in VisibleItems)
                    {
                        child.IsSelected = value;
                    }
                }

                this.RaiseAndSetIfChanged(ref isSelected, value);
                RaisePropertyChanged(nameof(SelectedHasThreeState));

                // Ancestors work out their flags from this node, so both are refreshed up the
                // chain; CanIncrease is included because it only counts selected children.
                parent?.RefreshParentIsSelectedToggle();
                parent?.RefreshParentCanIncreaseToggle();
            }
        }

        public bool? CanIncrease
        {
            get
            {
                if (HasChilds)
                {
                    // Only children that are both selected and visible count: two such children
                    // with true and false give null, and unselected children are ignored whatever
                    // their value.
                    if (SelectableItems.All(x => x.CanIncrease.HasValue && x.CanIncrease.Value))
                    {
                        return true;
                    }
                    else if (SelectableItems.All(x => x.CanIncrease.HasValue && !x.CanIncrease.Value))
                    {
                        return false;
                    }
                    else
                    {
                        return null;
                    }
                }

                return canIncrease;
            }
            set
            {
                if (HasChilds)
                {
                    // The value reaches only selected, visible children; the others keep theirs.
                    foreach (FreezableAttributeViewModel child in SelectableItems)
                    {
                        child.CanIncrease = value;
                    }
                }

                this.RaiseAndSetIfChanged(ref canIncrease, value);
                RaisePropertyChanged(nameof(CanIncreaseHasThreeState));

                parent?.RefreshParentCanIncreaseToggle();
            }
        }

        private IEnumerable<FreezableAttributeViewModel> VisibleItems => Items.Where(x => x.IsVisible);

        private IEnumerable<FreezableAttributeViewModel> SelectableItems
            => items.Where(x => x.IsSelected.HasValue && x.IsSelected.Value && x.IsVisible);

        /// <summary>
        /// Re-raises IsSelected on this node and then each ancestor in turn, stopping at the root,
        /// whose parent is null.
        /// </summary>
        private void RefreshParentIsSelectedToggle()
        {
            RaisePropertyChanged(nameof(IsSelected));
            parent?.RefreshParentIsSelectedToggle();
        }

        private void RefreshParentCanIncreaseToggle()
        {
            RaisePropertyChanged(nameof(CanIncrease));
            RaisePropertyChanged(nameof(CanIncreaseHasThreeState));
            parent?.RefreshParentCanIncreaseToggle();
        }
    }
}
