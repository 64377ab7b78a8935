using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class StadiumMovesViewModel
    {
        private ObservableCollection<StadiumMoveItemViewModel> stadiumMoves;
    }
}
