/*
 * Bulk-edits three scouting attributes of staff members: each has a SetValue property bound from
 * the view, and Apply passes it to ChangeValue with a getter and a setter for the matching field
 * on Staff.ScoutingAttributes. The constructor runs ResetFilters first, so every property is set
 * before Apply runs.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal partial class ScoutingAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        #region Methods

        /// <summary>
        /// Makes three ChangeValue calls, one per scouting attribute. Each reads and writes only
        /// its own field, so the calls do not depend on their order.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            items.ChangeValue(JudgingPlayerData, staff => staff.ScoutingAttributes.JudgingPlayerData, (staff, value) => staff.ScoutingAttributes.JudgingPlayerData = value);
            items.ChangeValue(JudgingTeamData, staff => staff.ScoutingAttributes.JudgingTeamData, (staff, value) => staff.ScoutingAttributes.JudgingTeamData = value);
            items.ChangeValue(PresentingData, staff => staff.ScoutingAttributes.PresentingData, (staff, value) => staff.ScoutingAttributes.PresentingData = value);
            // Returns the same Staff objects it was given, so later links in the chain see these
            // edits.
            return items;
        }

        #endregion Methods

        #region Constructors

        /// <summary>
        /// Calling ResetFilters here means all three SetValue properties exist before any binding
        /// or Apply call uses them.
        /// </summary>
        public ScoutingAttributesViewModel() => ResetFilters();

        #endregion Constructors

        #region Properties

        private SetValue judgingPlayerData;

        public SetValue JudgingPlayerData
        {
            get => judgingPlayerData;
            // Stores the value and notifies bound views, so the swap made in ResetFilters reaches
            // the UI.
            set => this.RaiseAndSetIfChanged(ref judgingPlayerData, value);
        }

        private SetValue judgingTeamData;

        public SetValue JudgingTeamData
        {
            get => judgingTeamData;
            set => this.RaiseAndSetIfChanged(ref judgingTeamData, value);
        }

        private SetValue presentingData;

        public SetValue PresentingData
        {
            get => presentingData;
            set => this.RaiseAndSetIfChanged(ref presentingData, value);
        }

        #endregion Properties

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            JudgingPlayerData = new SetValue { Minimum = 1, Maximum = 20 };
            JudgingTeamData = new SetValue { Minimum = 1, Maximum = 20 };
            PresentingData = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
