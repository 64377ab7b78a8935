/*
 * A tree node for a selectable, searchable attribute hierarchy in which each node keeps a
 * reference to its parent. A node with children derives its three-state selection from its visible
 * children, and setting it pushes the value down to them. Once the value is stored, the node asks
 * each ancestor in turn to re-raise its selection. FilterBy hides and unhides nodes recursively,
 * and a hidden node still reports visible while any child does.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Settings.Exporters
{
    internal class ExporterAttributeViewModel : ViewModel
    {
        private string name;
        private string path;
        private ObservableCollection<ExporterAttributeViewModel> items;
        private bool? isSelected;
        private bool isExpanded;
        private ExporterAttributeViewModel parent;
        private bool? isVisible;

        /// <summary>
        /// Creates a root node with an empty path and no parent.
        /// </summary>
        public ExporterAttributeViewModel(string name) : this(name, string.Empty, null) 
        {
        }

        public ExporterAttributeViewModel(string name, string path, ExporterAttributeViewModel parent) : base(false)
        {
            this.Name = name;
            this.Path = path;
            this.parent = parent;
            Items = new ObservableCollection<ExporterAttributeViewModel>();
        }

        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public string Path
        {
            get => path;
            set => RaiseAndSetIfChanged(ref path, value);
        }

        public bool IsExpanded
        {
            get => isExpanded;
            set => RaiseAndSetIfChanged(ref isExpanded, value);
        }

        public ObservableCollection<ExporterAttributeViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public bool HasChilds => Items != null && Items.Count > 0;

        public bool SelectedHasThreeState => IsSelected == null;

        public bool? IsSelected
        {
            // Nodes with children ignore the stored value. With children true and false the result
            // is null. With no visible children, All is true on the empty sequence, so the result
            // is true.
            get
            {
                if (HasChilds)
                {
                    if (VisibleItems.All(x => x.IsSelected != null && x.IsSelected == true))
                        return true;
                    if (VisibleItems.All(x => x.IsSelected != null && x.IsSelected == false))
                        return false;

                    return null;
                }
                return isSelected;
            }
            set
            {
                if (HasChilds)
                {
                    // Only visible children are changed, so children hidden by a filter keep their
                    // own selection.
                    foreach (ExporterAttributeViewModel child in VisibleItems)
                    {
                        child.IsSelected = value;
                    }
                }
                RaiseAndSetIfChanged(ref isSelected, value);
                RaisePropertyChanged(nameof(SelectedHasThreeState));
                // Runs after the value is stored, so each ancestor recomputes from the updated
                // children.
                parent?.RefreshParentIsSelectedToggle();
            }
        }

        public bool IsVisible
        {
            // A null or true flag means visible. A false flag is overridden when any descendant is
            // visible, so a match deep in the tree keeps its ancestors shown.
            get
            {
                if (isVisible == null || isVisible.Value)
                    return true;
                if (HasChilds)
                    return Items.Any(x => x.IsVisible);
                return false;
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

        /// <summary>
        /// Children are filtered first. The match is a case-insensitive substring test on the name,
        /// and blank criteria unhide every node.
        /// </summary>
        public void FilterBy(string searchCriteria)
        {
            foreach (var item in Items) item.FilterBy(searchCriteria);

            if (string.IsNullOrWhiteSpace(searchCriteria))
                this.UnHide();
            else if (name.ToLowerInvariant().Contains(searchCriteria.ToLowerInvariant()))
                this.UnHide();
            else
                this.Hide();
            // Filtering changes which children are visible, and with that the derived selection.
            RaisePropertyChanged(nameof(IsSelected));
            RaisePropertyChanged(nameof(SelectedHasThreeState));
        }

        private System.Collections.Generic.IEnumerable<ExporterAttributeViewModel> VisibleItems => Items.Where(x => x.IsVisible);

        /// <summary>
        /// Re-raises IsSelected on this node and then on each ancestor, up to the root.
        /// </summary>
        private void RefreshParentIsSelectedToggle()
        {
            RaisePropertyChanged(nameof(IsSelected));
            parent?.RefreshParentIsSelectedToggle();
        }
    }
}
