using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Search
{
    internal partial class SearchItemsViewModel
    {
        private ObservableCollection<SearchItemResultViewModel> items;
    }
}
