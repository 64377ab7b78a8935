namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    
    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.ViewModels.Clubs;

    /// <summary>
    /// This is the ViewModel associated to the <code>TeamsOverviewViewModel</code>.
    /// </summary>
    /// <seealso cref="ViewModel" />.
    internal partial class TeamsOverviewViewModel : ViewModel
    {
        /// <summary>
        /// The reference to the selected team.
        /// </summary>
        private TeamViewModel selectedTeam;
        
        /// <summary>
        /// Gets or sets the teams.
        /// </summary>
        /// <value>
        /// The teams.
        /// </value>
        public ObservableCollection<TeamViewModel> Teams
        {
            get => this.teams;
            set => this.RaiseAndSetIfChanged(ref this.teams, value);
        }
        
        /// <summary>
        /// Gets or sets the selected team.
        /// </summary>
        /// <value>
        /// The selected team.
        /// </value>
        public TeamViewModel SelectedTeam
        {
            get => this.selectedTeam;
            set
            {
                // LoadView runs on every non-null assignment, even when the same team is set
                // again. Clearing the selection to null loads nothing.
                this.RaiseAndSetIfChanged(ref this.selectedTeam, value);
                if (value != null)
                    value.LoadView();
            }
        }
        
        /// <summary>
        /// Loads the team.
        /// </summary>
        /// <param name="teams">The teams to show.</param>
        public void LoadView(IEnumerable<Team> teams)
        {
            var collection = teams;
            
            // Each call builds fresh TeamViewModels and replaces the collection. A null sequence
            // throws here.
            this.Teams = new ObservableCollection<TeamViewModel>(collection.Select(team => new TeamViewModel(team)));
            // The first team is selected so it loads straight away. With no teams, the selection
            // becomes null.
            this.SelectedTeam = this.Teams.FirstOrDefault();
        }
        
        /// <summary>
        /// Saves the changes of the selected team.
        /// </summary>
        public void SaveViewChanges()
        {
            // Only the selected team's SaveViewChanges is called; the other teams in the list are
            // not saved here.
            if(this.SelectedTeam != null)
                this.SelectedTeam.SaveViewChanges();
        }
    }
}
