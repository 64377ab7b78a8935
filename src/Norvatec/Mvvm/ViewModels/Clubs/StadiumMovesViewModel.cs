/*
 * Lists the stadium moves belonging to one club as item view models and saves them back. LoadView
 * filters the context's StadiumMoves through BelongsToClub and wraps each match, while
 * SaveViewChanges forwards to every item and reports an empty string.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class StadiumMovesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Club club;


        public StadiumMovesViewModel(Club club)
        {
            this.club = club;

            // Starts empty so bindings see a collection before LoadView fills it.
            Moves = new ObservableCollection<StadiumMoveItemViewModel>();
        }


        public ObservableCollection<StadiumMoveItemViewModel> Moves { get => stadiumMoves; set => this.RaiseAndSetIfChanged(ref stadiumMoves, value); }


        public void LoadView()
        {
            var moveItems = club.Context.StadiumMoves
                .Where(x => BelongsToClub(x, club))
                .Select(x => new StadiumMoveItemViewModel(x)).ToList();

            // Replaces the whole collection rather than adding items, so a single property change
            // notification covers the reload.
            Moves = new ObservableCollection<StadiumMoveItemViewModel>(moveItems);
        }

        public string SaveViewChanges()
        {
            foreach (var item in Moves)
                item.SaveViewChanges();

            return string.Empty;
        }


        private static bool BelongsToClub(StadiumMove stadiumMove, Club club)
        {
            var checkClub = stadiumMove.Club;
            // Moves with no club are skipped; the cast makes the null test use BaseObject's
            // comparison, and clubs then match by Address rather than by reference.
            return (BaseObject)checkClub != null && checkClub.Address == club.Address;
        }
    }
}
