using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    partial class MatchPreparationViewModel
    {
        /// <summary>
        /// The shown figure that stands for the highest stored familiarity, 10000.
        /// </summary>
        private const int MaximumValue = 100;

        /// <summary>
        /// Sets every shown figure to its highest value. Nothing is written until the save.
        /// </summary>
        public void SetAllValuesToMaximum()
        {
            Formation = MaximumValue;
            Mentality = MaximumValue;
            PassingStyle = MaximumValue;
            CreativeFreedom = MaximumValue;
            ClosingDown = MaximumValue;
            Marking = MaximumValue;
            Tempo = MaximumValue;
            Width = MaximumValue;
        }

        /// <summary>
        /// The tactical familiarity of each player of the current team that has one; empty without
        /// a team.
        /// </summary>
        private List<PlayerTacticalFamiliarity> GetPlayersTacticalFamiliarityFromCurrentTeam()
        {
            if (CurrentTeam == null)
                return new List<PlayerTacticalFamiliarity>();

            return CurrentTeam.Players
                .Select(player => player.TacticalFamiliarity)
                .Where(familiarity => familiarity != null)
                .ToList();
        }
    }
}
