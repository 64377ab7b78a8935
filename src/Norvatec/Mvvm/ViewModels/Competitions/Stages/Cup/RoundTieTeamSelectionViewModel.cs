/*
 * A selectable entry for one side of a cup tie: either a concrete team or a tie from the previous
 * round. Both are identified by index, and the display name is fixed at construction. Equality
 * compares only the two indices.
 */
using Norvatec.Framework.GameObjects;
using System;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup
{
    internal class RoundTieTeamSelectionViewModel : ViewModel, IEquatable<RoundTieTeamSelectionViewModel>
    {
        public RoundTieTeamSelectionViewModel(Team team, int teamIndex, int teamFromLastRoundTieIndex)
            : base(false)
        {
            Team = team;
            TeamIndex = teamIndex;
            TeamFromLastRoundTieIndex = teamFromLastRoundTieIndex;
            FriendlyName = GenerateFriendlyName();
        }

        public int TeamIndex { get; private set; }
        public int TeamFromLastRoundTieIndex { get; private set; }
        public Team Team { get; private set; }
        public string FriendlyName { get; private set; }

        private string GenerateFriendlyName()
        {
            if (Team != null) return Team.Name;
            // The tie index is zero-based, so it is shifted for display; for example, index 2
            // becomes "Game 3 (Previous Round)".
            var gameNumber = TeamFromLastRoundTieIndex + 1;
            return Tr("Ties/PreviousRoundGame", "Game ##GAME_NUMBER## (Previous Round)", true).Replace("##GAME_NUMBER##", gameNumber.ToString());
        }

        public bool Equals(RoundTieTeamSelectionViewModel other)
        {
            if (other is null) return false;
            // Team and FriendlyName are not compared, so two entries with the same indices are
            // equal even if they hold different teams.
            return TeamIndex == other.TeamIndex && TeamFromLastRoundTieIndex == other.TeamFromLastRoundTieIndex;
        }

        internal bool HasValidTeamOrPreviousRoundIndexes()
        {
            // An entry is only invalid when it has no team and no non-negative previous-round
            // index to fall back on.
            if (Team is null && TeamFromLastRoundTieIndex < 0) return false;
            return true;
        }
    }
}
