using System.Collections.ObjectModel;
using System.Windows.Input;
using Norvatec.Framework.Constants;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Players;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    /// <summary>
    /// A ViewModel to tie several <see cref="MatchPreparationViewModel"/> together.
    /// </summary>
    internal partial class MatchPreparationListViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields

        private TeamViewModel selectedTeam;
        private MatchPreparationViewModel selectedMatchPreparation;

        #endregion

        #region Public Properties

        /// <summary>
        /// The set all to full command.
        /// </summary>
        public ICommand SetAllToFullCommand { get; private set; }

        public ObservableCollection<TeamViewModel> Teams
        {
            get => teams;
            set => RaiseAndSetIfChanged(ref teams, value);
        }

        /// <summary>
        /// The currently displayed <see cref="TeamViewModel"/>.
        /// </summary>
        public TeamViewModel SelectedTeam
        {
            get => selectedTeam;
            set
            {
                // Runs even when the team is unchanged, so picking the same team again still
                // reloads. A null selection skips loading and leaves the current preparation as it
                // is.
                RaiseAndSetIfChanged(ref selectedTeam, value);
                if (value != null)
                {
                    // The team loads before LoadView, which reads SelectedTeam.Team.
                    value.LoadView();
                    LoadView();
                }
            }
        }

        /// <summary>
        /// The currently displayed <see cref="MatchPreparationViewModel"/>.
        /// </summary>
        public MatchPreparationViewModel SelectedMatchPreparation
        {
            get => selectedMatchPreparation;
            set => RaiseAndSetIfChanged(ref selectedMatchPreparation, value);
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public void LoadView()
        {
            // SelectedMatchPreparation must be set before this runs. With no team selected,
            // CurrentTeam becomes null.
            SelectedMatchPreparation.CurrentTeam = SelectedTeam?.Team;
            SelectedMatchPreparation.LoadView();
        }

        /// <inheritdoc />
        public string SaveViewChanges()
        {
            // The result of the inner save is not passed on. This always returns an empty string.
            SelectedMatchPreparation.SaveViewChanges();
            return string.Empty;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets all settings to use player with full on all match prep stats.
        /// </summary>
        private void SetAllToFull(object obj)
        {
            // Does nothing when no preparation is selected. The command parameter is not used.
            if (SelectedMatchPreparation != null)
                SelectedMatchPreparation.SetAllValuesToMaximum();
        }

        #endregion
    }
}
