using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.Settings
{
    public partial class ColumnsSettingsCollection
    {
        /// <summary>
        /// The entry saved under a key, or null when the key has none.
        /// </summary>
        public ColumnsSettings this[string key] => Items?.FirstOrDefault(i => i.SettingsKey == key);

        /// <summary>
        /// True when a key has no entry, or its entry has no columns or a blank column name.
        /// </summary>
        private bool IsEmptyOrInvalid(string key)
        {
            var current = this[key];
            return current?.Columns == null || current.Columns.Count == 0 || current.Columns.Any(string.IsNullOrWhiteSpace);
        }

        private void SetCompetitionStandingsColumnsSettings()
        {
            var columns = new List<string>
            {
                "Position",
                "TeamName",
                "GamesPlayed",
                "Wins",
                "Draws",
                "Loses",
                "GoalsScored",
                "GoalsAllowed",
                "Points"
            };
            var writableColumns = new List<string> { "GamesPlayed", "Wins", "Draws", "Loses", "GoalsScored", "GoalsAllowed", "Points" };

            AddOrUpdate(CompetitionStandingsKey, columns, null, writableColumns);
        }

        private void SetCompetitionPrizeMoneyColumnsSettings()
        {
            var columns = new List<string>
            {
                "Position",
                "Prize"
            };

            AddOrUpdate(CompetitionPrizeMoneyKey, columns, null, new List<string> { "Prize" });
        }
    }
}
