using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal partial class StandingViewModel
    {
        /// <summary>
        /// A row of a stage's table; group is the number of the group the row belongs to (from 1),
        /// or 0 for a stage not played in groups.
        /// </summary>
        public StandingViewModel(int group, Standing standing)
        {
            this.standing = standing;
            Group = group;
        }

        public void LoadView()
        {
            Position = standing.Position;
            TeamName = standing.TeamName;
            GamesPlayed = standing.GamesPlayed;
            Wins = standing.Wins;
            Draws = standing.Draws;
            Loses = standing.Lost;
            GoalsScored = standing.GoalsScored;
            GoalsAllowed = standing.GoalsAllowed;
            Points = standing.TotalPts;
        }

        /// <summary>
        /// Writes the counters and points back to the row; the place and the team are shown only.
        /// </summary>
        public string SaveViewChanges()
        {
            standing.GamesPlayed = GamesPlayed;
            standing.Wins = Wins;
            standing.Draws = Draws;
            standing.Lost = Loses;
            standing.GoalsScored = GoalsScored;
            standing.GoalsAllowed = GoalsAllowed;
            standing.TotalPts = Points;
            return string.Empty;
        }
    }
}
