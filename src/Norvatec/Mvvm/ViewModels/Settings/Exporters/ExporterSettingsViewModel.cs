/*
 * Builds a tree of selectable attribute view models from a string tree of property paths, lets the
 * user filter it with a search string, and writes the deselected leaves back to the exporter
 * settings as paths to ignore. LoadView must run before SaveViewChanges, because saving reads the
 * first entry of Attributes, which is the root that loading creates. The tree is built
 * recursively. Each node's selection comes from the settings' ignore set, and its label comes from
 * LocaleManager.
 */
using AsyncAwaitBestPractices.MVVM;
using Avalonia.Collections;
using Avalonia.Controls;
using Norvatec.Framework.Collections;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.Settings;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;


namespace Norvatec.Mvvm.ViewModels.Settings.Exporters
{
    internal class ExporterSettingsViewModel : ViewModel
    {
        private ObservableCollection<ExporterAttributeViewModel> attributes;
        private string name;

        private string searchCriteria;

        public ExporterSettingsViewModel(string name) : base(false)
        {
            this.name = name;
        
            Attributes = new ObservableCollection<ExporterAttributeViewModel>();
            ClearSearchCriteriaCommand = new RelayCommand(() => SearchCriteria = String.Empty, true);
        }
        public ICommand ClearSearchCriteriaCommand { get; private set; }

        /// <summary>
        /// True only for text that is not all whitespace and has at least two characters; "a" gives
        /// false, while " a" gives true because the spaces count toward the length.
        /// </summary>
        public bool HasSearchCriteria => !string.IsNullOrWhiteSpace(SearchCriteria) && SearchCriteria.Length > 1;

        public string SearchCriteria
        {
            get => searchCriteria;
            set
            {
                this.RaiseAndSetIfChanged(ref searchCriteria, value, nameof(SearchCriteria));
                // ApplySearchCriteria reads the field, so it has to come after the assignment. It
                // runs on every set, whether or not the value changed.
                ApplySearchCriteria();
                RaisePropertyChanged(nameof(HasSearchCriteria));
            }
        }

        public ObservableCollection<ExporterAttributeViewModel> Attributes
        {
            get => attributes;
            set => this.RaiseAndSetIfChanged(ref attributes, value, nameof(Attributes));
        }

        public void LoadView(ExporterSettings settings, JObjectPropertiesReader propertiesReader)
        {
            // The root takes the name passed to the constructor, and clearing first keeps it as
            // the only top-level entry.
            ExporterAttributeViewModel root = new ExporterAttributeViewModel(name) { IsExpanded = true};
            Attributes.Clear();
            Attributes.Add(root);
            // Resetting the search here runs the filter before the root's children are attached.
            SearchCriteria = string.Empty;
            root.Items = GetHierarchyViewModels(root, propertiesReader.src, settings);
        }

        public string SaveViewChanges(ExporterSettings settings)
        {
            var root = Attributes.First();
            // A leaf counts as ignored only when IsSelected is explicitly false; a null selection
            // is not collected.
            var attributesToIgnore = GetAllPathsMatchingCondition(root, item => 
                                                                  item.HasChilds == false && 
                                                                  item.IsSelected.HasValue && 
                                                                  !item.IsSelected.Value);

            // This replaces the whole ignore set, so ignored paths that are no longer in the tree
            // are dropped.
            settings.AttributesToIgnore = new HashSet<string>(attributesToIgnore);

            return string.Empty;
        }

        /// <summary>
        /// Process a StringTreeCollection recursively to create a hierarchy based on it.
        /// </summary>
        /// <param name="tree">The root tree object</param>
        /// <returns>A observable collection of type ExporterAttributeViewModel</returns>
        protected ObservableCollection<ExporterAttributeViewModel> GetHierarchyViewModels(ExporterAttributeViewModel parent, StringTreeCollection tree, ExporterSettings settings)
        {
            ExporterAttributeViewModel currentAttribute;
            // Children are sorted by their Data value before their view models are created.
            var childrenInOrder = tree.Children.OrderBy(x => x.Data);

            List<ExporterAttributeViewModel> results = new List<ExporterAttributeViewModel>();

            foreach (var child in childrenInOrder)
            {
                currentAttribute = new ExporterAttributeViewModel(GetNameForPath(child.Path), child.Path, parent);
                
                // A path that is absent from the ignore set starts out selected.
                currentAttribute.IsSelected = !settings.AttributesToIgnore.Contains(currentAttribute.Path);
                currentAttribute.IsExpanded = !currentAttribute.IsSelected.HasValue;

                currentAttribute.Items = GetHierarchyViewModels(currentAttribute, child, settings);
                results.Add(currentAttribute);
            }

            // OrderBy is stable, so leaves come before branches and the Data order is kept among
            // nodes with equal child counts.
            return new ObservableCollection<ExporterAttributeViewModel>(results.OrderBy(x => x.Items.Count));
        }

        /// <summary>
        /// This is a depth-first walk that never tests the starting element itself; once a child
        /// matches, its subtree is not searched further.
        /// </summary>
        protected IEnumerable<string> GetAllPathsMatchingCondition(ExporterAttributeViewModel treeElement, Func<ExporterAttributeViewModel, bool> condition)
        {
            if (treeElement.HasChilds)
            {
                foreach (var child in treeElement.Items)
                {
                    if (condition(child))
                    {
                        yield return child.Path;
                        continue;
                    }

                    if (!child.HasChilds) continue;

                    foreach (var childPath in GetAllPathsMatchingCondition(child, condition))
                    {
                        yield return childPath;
                    }
                }
            }
        }
        private string GetNameForPath(string propName)
        {
            // The first lookup uses the path with dots turned into slashes, so "a.b" becomes
            // "a/b".
            var name = LocaleManager.Instance[propName.Replace(".", "/"), true];

            if (string.IsNullOrEmpty(name))
            {
                // For a dotted path, the fallback lookup uses only the last segment as its key,
                // with the deburred full path as its second argument.
                var tmp = propName.Split('.');
                if (tmp.Count() > 1)
                    name = LocaleManager.Instance[tmp[^1], LocaleManager.Deburr(propName, " "), true];
                else
                    name = LocaleManager.Instance[propName, LocaleManager.Deburr(propName, " "), true];
            }

            return name;
        }

        private void ApplySearchCriteria()
        {

            // FilterBy is called only on the top-level entries, which here is the single root.
            foreach (var attribute in attributes)
            {
                attribute.FilterBy(searchCriteria);
            }
        }
    }
}
