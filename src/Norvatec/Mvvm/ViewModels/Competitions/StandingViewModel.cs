/*
 * Shows one team's row in a competition table: group, position, team name and the match
 * statistics. Group, position and name are read-only to the view, while the statistics have public
 * setters and raise change notifications.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal partial class StandingViewModel : ViewModel, IGenericView, ISavableView
    {
        private int group;
        /// <summary>
        /// Byte fields cap values at 0–255, so position, games, results and goal counts must stay
        /// in that range; points use a short.
        /// </summary>
        private byte position;
        private string teamName;

        private byte gamesPlayed;
        private byte wins;
        private byte draws;
        private byte loses;
        private byte goalsScored;
        private byte goalsAllowed;
        private short points;

        /// <summary>
        /// The standing row this view model reads from.
        /// </summary>
        private readonly Standing standing;

        /// <summary>
        /// Chains to the constructor that also takes a group number, passing 0 for the group.
        /// </summary>
        public StandingViewModel(Standing standing) : this(0, standing) { }

        /// <summary>
        /// Group, Position and TeamName have private setters, so only this class can change them.
        /// </summary>
        public int Group
        {
            get { return group; }
            private set { this.RaiseAndSetIfChanged(ref group, value); }
        }
        public byte Position
        {
            get { return position; }
            private set { this.RaiseAndSetIfChanged(ref position, value); }
        }
        public string TeamName
        {
            get { return teamName; }
            private set { this.RaiseAndSetIfChanged(ref teamName, value); }
        }

        public byte GamesPlayed
        {
            get { return gamesPlayed; }
            set { this.RaiseAndSetIfChanged(ref gamesPlayed, value); }
        }
        public byte Wins
        {
            get { return wins; }
            set { this.RaiseAndSetIfChanged(ref wins, value); }
        }
        public byte Draws
        {
            get { return draws; }
            set { this.RaiseAndSetIfChanged(ref draws, value); }
        }
        public byte Loses
        {
            get { return loses; }
            set { this.RaiseAndSetIfChanged(ref loses, value); }
        }
        public byte GoalsScored
        {
            get { return goalsScored; }
            set { this.RaiseAndSetIfChanged(ref goalsScored, value); }
        }
        public byte GoalsAllowed
        {
            get { return goalsAllowed; }
            set { this.RaiseAndSetIfChanged(ref goalsAllowed, value); }
        }
        public short Points
        {
            get { return points; }
            set { this.RaiseAndSetIfChanged(ref points, value); }
        }
    }
}
