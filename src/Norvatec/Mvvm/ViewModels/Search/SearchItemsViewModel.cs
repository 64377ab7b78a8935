/*
 * Runs a search over the game through a provider and exposes the hits as a bindable list with a
 * selection. The constructor fixes the game context and builds a MixedSearchProvider on it.
 * SearchCommand then calls SearchNames, which reads the current SearchType and SearchTerm and
 * replaces Items with a fresh collection. Changing the term or the type alone does not search
 * again. OkCommand and CancelCommand are left for the caller to assign.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;

namespace Norvatec.Mvvm.ViewModels.Search
{
    internal partial class SearchItemsViewModel : ViewModel
    {
        private readonly IGameEntity gameContext;
        private readonly ISearchItemProvider searchItemsStrategy;
        private SearchItemType searchType;
        private string searchTerm;
        private string title;
        private string description;
        private SearchItemResultViewModel selectedItem;

        public SearchItemsViewModel(IGameEntity gameContext,
            SearchItemType nameType)
        {
            this.gameContext = gameContext;
            searchType = nameType;
            items = new ObservableCollection<SearchItemResultViewModel>();
            // The provider is built on the same context as this view model, so every later search
            // runs against that game.
            searchItemsStrategy = new MixedSearchProvider(this.gameContext);
            selectedItem = null;
            SearchCommand = new RelayCommand(SearchNames, true);
        }

        public ICommand SearchCommand { get; private set; }

        public ICommand OkCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public bool IncludeAnEmptyResult { get; set; }

        public void SearchNames()
        {
            // With no game context nothing is searched, and Items keeps its previous contents.
            if (gameContext == null) return;
            var searchItemResults =
                new ObservableCollection<SearchItemResultViewModel>(
                    searchItemsStrategy.Search(searchType, SearchTerm));

            // The blank row goes at index 0 with Address.Undefined and no object, so it shows as
            // "-" and lets the user pick nothing.
            if (IncludeAnEmptyResult)
                searchItemResults.Insert(0, new SearchItemResultViewModel(Address.Undefined, null));

           // Assigning a new collection, rather than editing the old one, makes the view rebind
           // through the Items change notice.
           Items = searchItemResults;
        }

        public SearchItemType SearchType
        {
            get => searchType;
            set => RaiseAndSetIfChanged(ref searchType, value);
        }

        public string Title
        {
            get => title;
            set => RaiseAndSetIfChanged(ref title, value);
        }

        public string Description
        {
            get => description;
            set => RaiseAndSetIfChanged(ref description, value);
        }

        public string SearchTerm
        {
            get => searchTerm;
            set => RaiseAndSetIfChanged(ref searchTerm, value);
        }

        public ObservableCollection<SearchItemResultViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        public SearchItemResultViewModel SelectedItem
        {
            get => selectedItem;
            set
            {
                RaiseAndSetIfChanged(ref selectedItem, value);
                // HasItemSelected is computed from SelectedItem, so it needs its own notice
                // whenever the selection moves.
                RaisePropertyChanged(nameof(HasItemSelected));
            }
        }

        public bool HasItemSelected => SelectedItem != null;
    }
}
