/*
 * Keeps fourteen bindable ranges, one for each coaching attribute of a Staff, and uses them to
 * filter lists of staff. Each range sits in a private field behind a property whose setter calls
 * RaiseAndSetIfChanged. Filter runs the list through one FilterRange call per range, passing that
 * range and a selector that reads the matching CoachingAttributes value. The constructor calls
 * ResetFilters, so every range holds 0 to 20 before Filter or any binding reads it.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal partial class CoachingAttributesViewModel : ViewModel, IItemFilter<Staff>
    {
        /// <summary>
        /// Resetting here gives every range the full scale from the start, so no field is left at
        /// its default value.
        /// </summary>
        public CoachingAttributesViewModel()
        {
            ResetFilters();
        }
        /// <summary>
        /// Backing field for Attacking. In this code it and the thirteen fields after it are
        /// written only through their properties, so every change goes through
        /// RaiseAndSetIfChanged.
        /// </summary>
        private RangeValues attacking;
        public RangeValues Attacking
        {
            get => attacking;
            // RaiseAndSetIfChanged takes the field by ref so it can write the new range straight
            // into it.
            set => this.RaiseAndSetIfChanged(ref attacking, value);
        }
        private RangeValues defending;
        public RangeValues Defending
        {
            get => defending;
            set => this.RaiseAndSetIfChanged(ref defending, value);
        }
        private RangeValues fitness;
        public RangeValues Fitness
        {
            get => fitness;
            set => this.RaiseAndSetIfChanged(ref fitness, value);
        }
        private RangeValues gKDistribution;
        public RangeValues GKDistribution
        {
            get => gKDistribution;
            set => this.RaiseAndSetIfChanged(ref gKDistribution, value);
        }
        private RangeValues gKHandling;
        public RangeValues GKHandling
        {
            get => gKHandling;
            set => this.RaiseAndSetIfChanged(ref gKHandling, value);
        }
        private RangeValues gKShotStopping;
        public RangeValues GKShotStopping
        {
            get => gKShotStopping;
            set => this.RaiseAndSetIfChanged(ref gKShotStopping, value);
        }
        private RangeValues mental;
        public RangeValues Mental
        {
            get => mental;
            set => this.RaiseAndSetIfChanged(ref mental, value);
        }
        private RangeValues player;
        public RangeValues Player
        {
            get => player;
            set => this.RaiseAndSetIfChanged(ref player, value);
        }
        private RangeValues tactical;
        public RangeValues Tactical
        {
            get => tactical;
            set => this.RaiseAndSetIfChanged(ref tactical, value);
        }
        private RangeValues technical;
        public RangeValues Technical
        {
            get => technical;
            set => this.RaiseAndSetIfChanged(ref technical, value);
        }
        private RangeValues manManagement;
        public RangeValues ManManagement
        {
            get => manManagement;
            set => this.RaiseAndSetIfChanged(ref manManagement, value);
        }
        private RangeValues workingWithYoungsters;
        public RangeValues WorkingWithYoungsters
        {
            get => workingWithYoungsters;
            set => this.RaiseAndSetIfChanged(ref workingWithYoungsters, value);
        }
        private RangeValues dirtinessAllowance;
        public RangeValues DirtinessAllowance
        {
            get => dirtinessAllowance;
            set => this.RaiseAndSetIfChanged(ref dirtinessAllowance, value);
        }
        /// <summary>
        /// Last of the fourteen ranges. A new attribute needs a field and property here, a
        /// FilterRange line in Filter and a default in ResetFilters; otherwise it keeps its default
        /// value and is never applied.
        /// </summary>
        private RangeValues versatility;
        public RangeValues Versatility
        {
            get => versatility;
            set => this.RaiseAndSetIfChanged(ref versatility, value);
        }
        /// <summary>
        /// Each line reassigns items to the result of the call before it, so the fourteen
        /// FilterRange calls form one chain and the returned sequence has been through all of them.
        /// Every call passes false as its last argument. For example, with Attacking set to Lower
        /// 12 and Higher 20 and the rest left at 0 to 20, the first call gets that range along with
        /// a selector that reads p.CoachingAttributes.Attacking.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            // The selector ties the range to its attribute. If a line is copied and only one of
            // the range or the selector is changed, the range filters the wrong attribute.
            items = items.FilterRange(Attacking, p => p.CoachingAttributes.Attacking, false);
            items = items.FilterRange(Defending, p => p.CoachingAttributes.Defending, false);
            items = items.FilterRange(Fitness, p => p.CoachingAttributes.Fitness, false);
            items = items.FilterRange(GKDistribution, p => p.CoachingAttributes.GKDistribution, false);
            items = items.FilterRange(GKHandling, p => p.CoachingAttributes.GKHandling, false);
            items = items.FilterRange(GKShotStopping, p => p.CoachingAttributes.GKShotStopping, false);
            items = items.FilterRange(Mental, p => p.CoachingAttributes.Mental, false);
            items = items.FilterRange(Player, p => p.CoachingAttributes.Player, false);
            items = items.FilterRange(Tactical, p => p.CoachingAttributes.Tactical, false);
            items = items.FilterRange(Technical, p => p.CoachingAttributes.Technical, false);
            items = items.FilterRange(ManManagement, p => p.CoachingAttributes.ManManagement, false);
            items = items.FilterRange(WorkingWithYoungsters, p => p.CoachingAttributes.WorkingWithYoungsters, false);
            items = items.FilterRange(DirtinessAllowance, p => p.CoachingAttributes.DirtinessAllowance, false);
            items = items.FilterRange(Versatility, p => p.CoachingAttributes.Versatility, false);
            // Returns the end of the chain. If no call removed anything, this is the sequence that
            // came in.
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each assignment goes through the property setter rather than the field, so bound
            // views hear about the reset one property at a time.
            Attacking = new RangeValues { Lower = 0, Higher = 20 };
            Defending = new RangeValues { Lower = 0, Higher = 20 };
            Fitness = new RangeValues { Lower = 0, Higher = 20 };
            GKDistribution = new RangeValues { Lower = 0, Higher = 20 };
            GKHandling = new RangeValues { Lower = 0, Higher = 20 };
            GKShotStopping = new RangeValues { Lower = 0, Higher = 20 };
            Mental = new RangeValues { Lower = 0, Higher = 20 };
            Player = new RangeValues { Lower = 0, Higher = 20 };
            Tactical = new RangeValues { Lower = 0, Higher = 20 };
            Technical = new RangeValues { Lower = 0, Higher = 20 };
            ManManagement = new RangeValues { Lower = 0, Higher = 20 };
            WorkingWithYoungsters = new RangeValues { Lower = 0, Higher = 20 };
            DirtinessAllowance = new RangeValues { Lower = 0, Higher = 20 };
            Versatility = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
