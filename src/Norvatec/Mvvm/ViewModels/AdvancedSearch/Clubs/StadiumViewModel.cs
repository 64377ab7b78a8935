/*
 * Filters clubs for the advanced search by three attendance ranges and by stadium capacity,
 * keeping the ranges as bindable properties. Filter chains the attendance ranges through
 * FilterRange on the club's own figures, then keeps only clubs with a stadium in the capacity
 * range. The constructor calls ResetFilters so every range is set before Filter reads it.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Clubs
{
    internal partial class StadiumViewModel : ViewModel, IItemFilter<Club>
    {
        private RangeValues averageAttendance;
        private RangeValues minimumAttendance;
        private RangeValues maximumAttendance;
        private RangeValues capacity;

        public StadiumViewModel()
        {
            ResetFilters();
        }

        public RangeValues AverageAttendance
        {
            get => averageAttendance;
            set => this.RaiseAndSetIfChanged(ref averageAttendance, value);
        }

        public RangeValues MinimumAttendance
        {
            get => minimumAttendance;
            set => this.RaiseAndSetIfChanged(ref minimumAttendance, value);
        }

        public RangeValues MaximumAttendance
        {
            get => maximumAttendance;
            set => this.RaiseAndSetIfChanged(ref maximumAttendance, value);
        }

        public RangeValues Capacity
        {
            get => capacity;
            set => this.RaiseAndSetIfChanged(ref capacity, value);
        }

        public IEnumerable<Club> Filter(IEnumerable<Club> items)
        {
            items = items
                    .FilterRange(AverageAttendance, p => p.AverageAttendance)
                    .FilterRange(MinimumAttendance, p => p.MinimumAttendance)
                    .FilterRange(MaximumAttendance, p => p.MaximumAttendance);
                    
            items = FilterByStadiumCapacity(items);

            return items;
        }

        private IEnumerable<Club> FilterByStadiumCapacity(IEnumerable<Club> items)
        {
            // A capacity range with both bounds at their default, as ResetFilters leaves it, turns
            // this filter off instead of matching only zero capacity.
            if (Capacity.Lower == Capacity.Higher && Capacity.Lower == default)
            {
                return items;
            }

            // Bounds are inclusive: with Capacity 10000 to 30000 a club is kept if any one of its
            // teams has a stadium of 25000, even if its other teams have none.
            return items.Where(club =>
            {
                var stadiums = club.Teams?
                    .Where(p => p.Stadium != null)
                    .Select(p => p.Stadium);

                // Comparing to true turns a null Teams list into false, so such clubs are dropped
                // whenever the capacity filter is active.
                return stadiums?.Any(
                    stadium => stadium.Capacity >= Capacity.Lower 
                            && stadium.Capacity <= Capacity.Higher) == true;
            });
        }

        /// <summary>
        /// The attendance ranges go back to 0 to 200000, above any crowd, and the capacity range to
        /// 0 to 0, which FilterByStadiumCapacity skips, so the panel keeps every club.
        /// </summary>
        public void ResetFilters()
        {
            AverageAttendance = new RangeValues { Lower = 0, Higher = 200000 };
            MinimumAttendance = new RangeValues { Lower = 0, Higher = 200000 };
            MaximumAttendance = new RangeValues { Lower = 0, Higher = 200000 };
            Capacity = new RangeValues();
        }
    }
}
