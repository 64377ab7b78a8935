using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.FutureTransfers
{
    internal partial class FutureTransfersPageViewModel
    {
        private ObservableCollection<FutureTransferViewModel> filteredFutureTransfers;
    }
}
