/*
 * Filters staff by four chairman attributes, each held as a RangeValues. The constructor calls
 * ResetFilters, so every range exists before Filter first runs. Filter passes the items through
 * FilterRange once per attribute, and each step works on the result of the one before it.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal partial class ChairmanAttributesViewModel : ViewModel, IItemFilter<Staff>
    {
        private RangeValues business;
        private RangeValues interference;
        private RangeValues patience;
        private RangeValues resources;

        public ChairmanAttributesViewModel()
        {
            ResetFilters();
        }

        public RangeValues Business
        {
            get => business;
            set => this.RaiseAndSetIfChanged(ref business, value);
        }

        public RangeValues Interference
        {
            get => interference;
            set => this.RaiseAndSetIfChanged(ref interference, value);
        }

        public RangeValues Patience
        {
            get => patience;
            set => this.RaiseAndSetIfChanged(ref patience, value);
        }

        public RangeValues Resources
        {
            get => resources;
            set => this.RaiseAndSetIfChanged(ref resources, value);
        }

        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            // Each call is given the sequence from the line before, so the returned sequence
            // reflects all four ranges.
            items = items.FilterRange(Business, p => p.ChairmanAttributes.Business, false);
            items = items.FilterRange(Interference, p => p.ChairmanAttributes.Interference, false);
            items = items.FilterRange(Patience, p => p.ChairmanAttributes.Patience, false);
            items = items.FilterRange(Resources, p => p.ChairmanAttributes.Resources, false);
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // New RangeValues objects are assigned instead of editing the old bounds, so each
            // setter sees a different reference and raises a change notification for the view.
            Business = new RangeValues { Lower = 0, Higher = 20 };
            Interference = new RangeValues { Lower = 0, Higher = 20 };
            Patience = new RangeValues { Lower = 0, Higher = 20 };
            Resources = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
