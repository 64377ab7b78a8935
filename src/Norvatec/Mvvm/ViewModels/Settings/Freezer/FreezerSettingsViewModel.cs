/*
 * A view model for a settings screen that shows freezable attribute paths as a checkable tree.
 * LoadView builds that tree from the writer's property tree under one expanded root, seeding each
 * node's check state and CanIncrease flag from the given FreezerSettings. SaveViewChanges walks
 * the same tree and overwrites both settings sets with the matching leaf paths. Setting
 * SearchCriteria sends the filter text to the root items, and LoadView resets it to empty after
 * each rebuild.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using AsyncAwaitBestPractices.MVVM;

using Norvatec.Framework.Collections;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Settings.Freezer
{
    internal class FreezerSettingsViewModel : ViewModel
    {
        private ObservableCollection<FreezableAttributeViewModel> freezableAttributes;
        private string name;
        private string searchCriteria;

        public FreezerSettingsViewModel(string name) : base(false)
        {
            // Kept as the label of the synthetic root node that LoadView creates.
            this.name = name;

            FreezableAttributes = new ObservableCollection<FreezableAttributeViewModel>();
            ClearSearchCriteriaCommand = new SimpleCommand(ClearSearchCriteria, true);
        }
        
        public ICommand ClearSearchCriteriaCommand { get; private set; }
        /// <summary>
        /// True only for non-blank text longer than one character, so "a" gives false and "ab"
        /// gives true.
        /// </summary>
        public bool HasSearchCriteria => !string.IsNullOrWhiteSpace(SearchCriteria) && (SearchCriteria?.Length > 1);
        
        public string SearchCriteria
        {
            get => searchCriteria;
            set
            {
                RaiseAndSetIfChanged(ref searchCriteria, value);
                // HasSearchCriteria is derived from this value, so bindings to it are notified
                // here as well.
                RaisePropertyChanged(nameof(HasSearchCriteria));

                // Runs on every assignment, including the empty string set by LoadView and
                // ClearSearchCriteria.
                ApplySearchCriteria();
            }
        }

        public ObservableCollection<FreezableAttributeViewModel> FreezableAttributes 
        { 
            get => freezableAttributes; 
            set => RaiseAndSetIfChanged(ref freezableAttributes, value); 
        }

        public void LoadView(FreezerSettings freezerSettings, FreezerPropertiesWriter freezerPropertiesWriter)
        {
            var parent = new FreezableAttributeViewModel(name) { IsExpanded = true };

            FreezableAttributes = FreezableAttributes;
            parent.Items = GetHierarchyViewModels(parent, freezerPropertiesWriter.Properties, freezerSettings);

            // The collection is emptied and refilled with the single root, which SaveViewChanges
            // later reads through First().
            FreezableAttributes.Clear();
            FreezableAttributes.Add(parent);
            SearchCriteria = string.Empty;
        }

        public string SaveViewChanges(FreezerSettings freezerSettings)
        {
            // First() throws on an empty collection, so LoadView must run before saving.
            var freezable = FreezableAttributes.First();
            // A leaf is ignored only when it is explicitly unchecked; a null IsSelected is not
            // collected.
            var setToIgnore = GetAllPathsMatchingCondition(freezable, (item) =>
            {
                return item.HasChilds == false
                && item.IsSelected.HasValue
                && item.IsSelected == false;
            });

            var increase = FreezableAttributes.First();
            var setWithCanIncrease = GetAllPathsMatchingCondition(increase, (item) =>
            {
                return item.HasChilds == false
                && item.CanIncrease.HasValue
                && item.CanIncrease.Value == true;
            });

            // Both settings sets are replaced outright rather than merged with their old contents.
            freezerSettings.AttributesToIgnore = new HashSet<string>(setToIgnore);
            freezerSettings.AttributesThatCanIncrease = new HashSet<string>(setWithCanIncrease);

            return string.Empty;
        }

        /// <summary>
        /// Builds the view models recursively, one per tree child, sorted by Data. The result is
        /// then re-sorted by child count, so leaves come before branches. Because OrderBy is
        /// stable, nodes with equal counts keep their alphabetical order.
        /// </summary>
        protected ObservableCollection<FreezableAttributeViewModel> GetHierarchyViewModels(FreezableAttributeViewModel parent, StringTreeCollection tree, FreezerSettings freezerSettings)
        {
            FreezableAttributeViewModel viewModel;
            var orderedChildren = tree.Children.OrderBy(x => x.Data);

            var target = new List<FreezableAttributeViewModel>();
            foreach (var child in orderedChildren)
            {
                viewModel = new FreezableAttributeViewModel(GetNameForPath(child.Path), child.Path, parent);
                viewModel.IsSelected = !freezerSettings.AttributesToIgnore.Contains(viewModel.Path);
                viewModel.CanIncrease = freezerSettings.AttributesThatCanIncrease.Contains(viewModel.Path);
                viewModel.Items = GetHierarchyViewModels(viewModel, child, freezerSettings);
                // The node expands only when IsSelected reads back as null once its children are
                // attached.
                viewModel.IsExpanded = !viewModel.IsSelected.HasValue;

                target.Add(viewModel);
            }

            return new ObservableCollection<FreezableAttributeViewModel>(target.OrderBy(x => x.Items.Count));
        }

        /// <summary>
        /// Lazily yields matching descendant paths in depth-first pre-order. The element passed in
        /// is never tested itself, only its descendants.
        /// </summary>
        protected IEnumerable<string> GetAllPathsMatchingCondition(FreezableAttributeViewModel treeElement, Func<FreezableAttributeViewModel, bool> condition)
        {
            if (treeElement.HasChilds)
            {
                foreach (var childElement in treeElement.Items)
                {
                    if (condition(childElement))
                    {
                        yield return childElement.Path;
                    }

                    if (childElement.HasChilds)
                    {
                        foreach (var path in GetAllPathsMatchingCondition(childElement, condition))
                        {
                            yield return path;
                        }
                    }
                }
            }
        }

        private string GetNameForPath(string propName)
        {
            // A lookup is tried first with the whole path, using slashes in place of dots. If that
            // finds nothing, "A.B" falls back to the last segment "B", and a name with no dot is
            // used whole.
            var splitted = propName.Replace(".", "/");
            var description = TextUtils.GetDescription(splitted, true);
            if (string.IsNullOrEmpty(description))
            {
                var splittedBySpace = propName.Split('.');
                if (splittedBySpace.Count() > 1)
                    return TextUtils.GetDescription(splittedBySpace[^1], propName.Split(" "), true);

                return TextUtils.GetDescription(propName, propName.Split(" "), true);
            }
            return description;
        }

        private void ApplySearchCriteria()
        {
            // Only the top-level items receive the filter text directly.
            foreach (var item in freezableAttributes)
                item.FilterBy(searchCriteria);
        }

        private void ClearSearchCriteria()
        {
            // Goes through the property setter so that notifications and re-filtering happen.
            SearchCriteria = string.Empty;
        }
    }
}
