using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class AffiliationsViewModel
    {
        private ObservableCollection<AffiliationItemViewModel> items;
    }
}
