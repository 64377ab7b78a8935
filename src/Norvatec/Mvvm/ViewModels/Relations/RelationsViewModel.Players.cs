using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Relations
{
    partial class RelationsViewModel
    {
        private ObservableCollection<RelationItemViewModel> itemsViewModel;
        private ObservableCollection<RelationItemViewModel> selectedItems;
    }
}
