/*
 * Exposes a club's possible signings as an observable Players collection for binding, keeping the
 * club and game context it was built with.
 */
using System.Collections.ObjectModel;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class PossibleSigningsViewModel : ViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        private readonly Club club;
        private readonly IGameEntity gameContext;

        public PossibleSigningsViewModel(Club club, IGameEntity gameContext)
        {
            this.club = club;
            this.gameContext = gameContext;
        }

        public ObservableCollection<Player> Players
        {
            get { return players; }
            set { RaiseAndSetIfChanged(ref players, value, nameof(Players)); }
        }

        /// <summary>
        /// Returns an empty string and changes nothing, so saving this view has no effect on the
        /// club.
        /// </summary>
        public string SaveViewChanges()
        {
            return string.Empty;
        }
    }
}
