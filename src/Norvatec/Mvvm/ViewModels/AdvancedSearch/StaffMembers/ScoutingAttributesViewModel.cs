/*
 * Narrows staff members by three scouting ratings, each with its own lower and higher range. The
 * ranges sit in notifying properties for the view, start at 0 to 20 through ResetFilters, and are
 * applied in turn by Filter against a staff member's ScoutingAttributes.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal class ScoutingAttributesViewModel : ViewModel, IItemFilter<Staff>
    {
        /// <summary>
        /// One range per scouting rating; Filter compares each with the same-named value in
        /// ScoutingAttributes.
        /// </summary>
        private RangeValues judgingPlayerData;
        private RangeValues judgingTeamData;
        private RangeValues presentingData;

        /// <summary>
        /// Running ResetFilters here gives all three ranges their 0-to-20 starting values before
        /// anything reads them.
        /// </summary>
        public ScoutingAttributesViewModel()
        {
            this.ResetFilters();
        }

        public RangeValues JudgingPlayerData
        {
            get => this.judgingPlayerData;
            set => this.RaiseAndSetIfChanged(ref this.judgingPlayerData, value);
        }

        public RangeValues JudgingTeamData
        {
            get => this.judgingTeamData;
            set => this.RaiseAndSetIfChanged(ref this.judgingTeamData, value);
        }

        public RangeValues PresentingData
        {
            get => this.presentingData;
            set => this.RaiseAndSetIfChanged(ref this.presentingData, value);
        }


        /// <summary>
        /// The sequence from each FilterRange call feeds the next, so the output is what remains
        /// after all three scouting ranges, applied in the order written. The last argument is
        /// false in each call.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            items = items.FilterRange(JudgingPlayerData, p => p.ScoutingAttributes.JudgingPlayerData, false);
            items = items.FilterRange(JudgingTeamData, p => p.ScoutingAttributes.JudgingTeamData, false);
            items = items.FilterRange(PresentingData, p => p.ScoutingAttributes.PresentingData, false);
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            JudgingPlayerData = new RangeValues { Lower = 0, Higher = 20 };
            JudgingTeamData = new RangeValues { Lower = 0, Higher = 20 };
            PresentingData = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
