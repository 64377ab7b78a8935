/*
 * A tabbed view model that holds a collection of tab objects, tracks the selected one, and loads,
 * saves and tears down the content behind each tab. GetTabContent resolves a tab to its content:
 * it unwraps ITabItem content, takes an IDataContextHost's data context, or uses an IGenericView
 * as it is. When that content is itself a TabbedViewModel, loading, saving and removal recurse
 * into it. cachedContent records tabs already loaded, so reselecting a tab skips loading unless
 * AppPaths.Current.AlwaysReloadScreens or a forced reload says otherwise.
 */
namespace Norvatec.Mvvm.ViewModels
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Interfaces;

    #endregion

    public abstract partial class TabbedViewModel : ViewModel
    {
        private object currentTab;

        /// <summary>
        /// Tabs whose content has been loaded at least once; entries are dropped in RemoveTab and
        /// cleared in RemoveAllTabs.
        /// </summary>
        private List<object> cachedContent;

        private ObservableCollection<object> tabs;

        public event EventHandler SelectedTabChanged;

        public event EventHandler TabRemoved;

        public TabbedViewModel()
        {
            cachedContent = new List<object>();
            Tabs = new ObservableCollection<object>();
        }

        public object CurrentTab
        {
            get { return currentTab; }
            set
            {
                currentTab = value;

                // Loading runs before PropertyChanged and SelectedTabChanged, so handlers of both
                // see the new tab's content already loaded.
                LoadCurrentTab(AppPaths.Current.AlwaysReloadScreens);

                RaisePropertyChanged("CurrentTab");
                if (SelectedTabChanged == null)
                {
                    return;
                }

                SelectedTabChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Follows nested tabbed view models down to the selected leaf and returns its ISavableView
        /// result, or an empty string when nothing savable is selected.
        /// </summary>
        public virtual string SaveCurrentTab()
        {
            if (currentTab == null)
            {
                return string.Empty;
            }

            var content = GetTabContent(currentTab);
            if (content == null)
            {
                return string.Empty;
            }

            if (content is TabbedViewModel)
            {
                return ((TabbedViewModel)content).SaveCurrentTab();
            }

            if (content is ISavableView)
            {
                return ((ISavableView)content).SaveViewChanges();
            }

            return string.Empty;
        }

        public void AddTab(object item)
        {
            if (item == null)
            {
                return;
            }

            Tabs.Add(item);
            // The added tab becomes selected, which loads its content at once.
            CurrentTab = item;
        }

        public void SetTabs(IEnumerable<object> items)
        {
            Tabs = new ObservableCollection<object>(items);
            CurrentTab = Tabs.FirstOrDefault();
        }

        public void RemoveTab(object tabToRemove)
        {
            // Nested tabs are removed first so their own tabs are cleared and CurrentTab set to
            // null before the parent drops them.
            var tabbedViewModel = GetTabContent(tabToRemove) as TabbedViewModel;

            if (tabbedViewModel != null)
            {
                tabbedViewModel.RemoveAllTabs();
            }

            // Both indices are read before removal, because afterwards the removed tab is no
            // longer found. Example: tabs A,B,C with C selected (2); removing A (0) calls
            // SelectNextPage(2), which picks Tabs[1], still C. Removing B while it is selected
            // picks Tabs[0], A.
            var index = tabs.IndexOf(CurrentTab);
            var indexOfTabToRemove = tabs.IndexOf(tabToRemove);

            Tabs.Remove(tabToRemove);
            cachedContent.Remove(tabToRemove);

            if (CurrentTab == tabToRemove || index == indexOfTabToRemove)
            {
                SelectNextPage(indexOfTabToRemove);
            }
            else if (indexOfTabToRemove < index)
            {
                SelectNextPage(index);
            }

            if (TabRemoved == null)
            {
                return;
            }

            TabRemoved(this, EventArgs.Empty);
        }

        public void RemoveAllTabs()
        {
            // Nested tabbed view models are emptied before this level is cleared.
            foreach (var item in tabs)
            {
                var tabbedViewModel = GetTabContent(item) as TabbedViewModel;
                if (tabbedViewModel != null)
                {
                    tabbedViewModel.RemoveAllTabs();
                }
            }

            cachedContent.Clear();
            Tabs.Clear();
            // Null selection makes LoadCurrentTab return early, so only the notifications run.
            CurrentTab = null;
        }

        public void LoadCurrentTab(bool forceReload)
        {
            if (currentTab == null)
            {
                return;
            }

            if (cachedContent.Contains(currentTab) && !forceReload)
            {
                return;
            }

            var content = GetTabContent(currentTab);
            if (content == null)
            {
                return;
            }

            if (content is TabbedViewModel)
            {
                ((TabbedViewModel)content).LoadCurrentTab(forceReload);
            }
            else if (content is IGenericView)
            {
                ((IGenericView)content).LoadView();
            }

            // The tab is marked loaded only after its content load was started.
            if (cachedContent.Contains(currentTab) == false)
            {
                cachedContent.Add(currentTab);
            }
        }

        public ObservableCollection<object> Tabs
        {
            get { return tabs; }
            set
            {
                tabs = value;
                RaisePropertyChanged("Tabs");
            }
        }

        private void SelectNextPage(int previousPageIndex)
        {
            if (Tabs.Count == 0)
            {
                CurrentTab = null;
                return;
            }

            // Picks the tab before the removed or previous position, clamped to 0, so removing the
            // first tab selects the new first tab.
            var newSelectedTab = Math.Max(0, previousPageIndex - 1);
            CurrentTab = Tabs[newSelectedTab];
        }

        private object GetTabContent(object tab)
        {
            if (tab is ITabItem)
            {
                return GetTabContent(((ITabItem)tab).Content);
            }

            if (tab is IDataContextHost)
            {
                var dataContext = ((IDataContextHost)tab).DataContext;
                if (dataContext == null)
                {
                    ((IDataContextHost)tab).DataContextChanged += StyledElement_DataContextChanged;

                    return null;
                }

                // A host bound to this view model yields no content, which keeps loading and
                // saving from recursing into this instance.
                if (dataContext == this)
                {
                    return null;
                }

                return dataContext;
            }

            if (tab is IGenericView)
            {
                return tab;
            }

            return null;
        }

        private void StyledElement_DataContextChanged(object sender, EventArgs e)
        {
            var element = sender as IDataContextHost;

            if (element != null)
            {
                element.DataContextChanged -= StyledElement_DataContextChanged;
            }

            // The reload is forced, so content already marked in cachedContent is loaded again.
            LoadCurrentTab(true);
        }
    }
}
