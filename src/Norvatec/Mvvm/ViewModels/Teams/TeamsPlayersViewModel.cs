namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    
    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.Interfaces;
    
    /// <summary>
    /// This is the ViewModel associated to the <code>PlayersView</code>.
    /// </summary>
    /// <seealso cref="ViewModel" />.
    internal partial class TeamsPlayersViewModel : PersonsListViewModel<Player>
    {
        /// <summary>
        /// The reference to the selected team.
        /// </summary>
        private PlayersViewModel selectedTeam;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TeamsPlayersViewModel" /> class.
        /// </summary>
        /// <param name="teams">The team.</param>
        public TeamsPlayersViewModel(IEnumerable<Team> teams)
        {
            // A null sequence throws here. Select is deferred and runs only when the collection
            // constructor enumerates it below.
            var tempCollection = teams.Select(t => new PlayersViewModel(t));
            // The teams are fixed at construction; LoadView only changes the selection, not this
            // list.
            this.Teams = new ObservableCollection<PlayersViewModel>(tempCollection);
        }

        /// <summary>
        /// Gets or sets the teams.
        /// </summary>
        /// <value>
        /// The teams.
        /// </value>
        public ObservableCollection<PlayersViewModel> Teams
        {
            get => this.teams;
            set => this.RaiseAndSetIfChanged(ref this.teams, value);
        }
        
        /// <summary>
        /// Gets or sets the selected team.
        /// </summary>
        /// <value>
        /// The player.
        /// </value>
        public PlayersViewModel SelectedTeam
        {
            get => this.selectedTeam;
            set
            {
                // Refresh runs on every non-null assignment, including when the same team is
                // selected again.
                this.RaiseAndSetIfChanged(ref this.selectedTeam, value);
                if (value != null)
                    value.Refresh();
                this.RaisePropertyChanged(nameof(this.Items));
            }
        }

        /// <summary>
        /// Loads the team information.
        /// </summary>
        public override void LoadView()
        {
            // The first team is selected so its players are refreshed. With no teams, the
            // selection becomes null and nothing is refreshed.
            this.SelectedTeam = this.Teams.FirstOrDefault();
        }
        
        /// <summary>
        /// Gets the save data.
        /// </summary>
        /// <returns>A success message or an error description in case of failure.</returns>
        public override string SaveViewChanges()
        {
            return string.Empty;
        }
    }
}
