using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class ContractsDetailsViewModel
    {
        private ObservableCollection<ViewModel> contracts;
    }
}
