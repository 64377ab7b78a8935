/*
 * Holds one 0-to-20 range for each hidden and physical player attribute, and narrows a player
 * sequence to the players whose attributes fall in every range. Each range is a bindable property
 * whose setter goes through RaiseAndSetIfChanged. The constructor fills all ranges through
 * ResetFilters, so a new instance never reaches Filter with unset ranges. Filter chains one
 * FilterRange call per attribute. Each call gets the range and a selector that reads the matching
 * value from HiddenAttributes or PhysicalAttributes.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal partial class PhysicalAndHiddenViewModel : ViewModel, IItemFilter<Player>
    {
        /// <summary>
        /// Backing fields for the ranges. In Filter, the first five are matched against
        /// HiddenAttributes and the other ten against PhysicalAttributes.
        /// </summary>
        private RangeValues consistency;
        private RangeValues dirtiness;
        private RangeValues importantMatches;
        private RangeValues injuryProness;
        private RangeValues versatility;
        private RangeValues acceleration;
        private RangeValues agility;
        private RangeValues balance;
        private RangeValues jumping;
        private RangeValues leftFoot;
        private RangeValues naturalFitness;
        private RangeValues pace;
        private RangeValues rightFoot;
        private RangeValues stamina;
        private RangeValues strength;

        public PhysicalAndHiddenViewModel()
        {
            // Without this call the fields would keep their default values, and Filter would hand
            // those to FilterRange.
            ResetFilters();
        }

        /// <summary>
        /// The fifteen properties differ only in the field they set. Each assignment goes through
        /// RaiseAndSetIfChanged.
        /// </summary>
        public RangeValues Consistency { get => consistency; set => RaiseAndSetIfChanged(ref consistency, value); }
        public RangeValues Dirtiness { get => dirtiness; set => RaiseAndSetIfChanged(ref dirtiness, value); }
        public RangeValues ImportantMatches { get => importantMatches; set => RaiseAndSetIfChanged(ref importantMatches, value); }
        public RangeValues InjuryProness { get => injuryProness; set => RaiseAndSetIfChanged(ref injuryProness, value); }
        public RangeValues Versatility { get => versatility; set => RaiseAndSetIfChanged(ref versatility, value); }
        public RangeValues Acceleration { get => acceleration; set => RaiseAndSetIfChanged(ref acceleration, value); }
        public RangeValues Agility { get => agility; set => RaiseAndSetIfChanged(ref agility, value); }
        public RangeValues Balance { get => balance; set => RaiseAndSetIfChanged(ref balance, value); }
        public RangeValues Jumping { get => jumping; set => RaiseAndSetIfChanged(ref jumping, value); }
        public RangeValues LeftFoot { get => leftFoot; set => RaiseAndSetIfChanged(ref leftFoot, value); }
        public RangeValues NaturalFitness { get => naturalFitness; set => RaiseAndSetIfChanged(ref naturalFitness, value); }
        public RangeValues Pace { get => pace; set => RaiseAndSetIfChanged(ref pace, value); }
        public RangeValues RightFoot { get => rightFoot; set => RaiseAndSetIfChanged(ref rightFoot, value); }
        public RangeValues Stamina { get => stamina; set => RaiseAndSetIfChanged(ref stamina, value); }
        public RangeValues Strength { get => strength; set => RaiseAndSetIfChanged(ref strength, value); }

        /// <summary>
        /// The fifteen FilterRange calls run in a row, and each takes the previous call's output as
        /// its input, so a player must get through every one to reach the result. Adding an
        /// attribute needs four matching changes: a field, a property, a line here and a line in
        /// ResetFilters.
        /// </summary>
        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            return items
                .FilterRange(Consistency, p => p.HiddenAttributes.Consistency)
                .FilterRange(Dirtiness, p => p.HiddenAttributes.Dirtiness)
                .FilterRange(ImportantMatches, p => p.HiddenAttributes.ImportantMatches)
                .FilterRange(InjuryProness, p => p.HiddenAttributes.InjuryProness)
                .FilterRange(Versatility, p => p.HiddenAttributes.Versatility)
                .FilterRange(Acceleration, p => p.PhysicalAttributes.Acceleration)
                .FilterRange(Agility, p => p.PhysicalAttributes.Agility)
                .FilterRange(Balance, p => p.PhysicalAttributes.Balance)
                .FilterRange(Jumping, p => p.PhysicalAttributes.Jumping)
                .FilterRange(LeftFoot, p => p.PhysicalAttributes.LeftFoot)
                .FilterRange(NaturalFitness, p => p.PhysicalAttributes.NaturalFitness)
                .FilterRange(Pace, p => p.PhysicalAttributes.Pace)
                .FilterRange(RightFoot, p => p.PhysicalAttributes.RightFoot)
                .FilterRange(Stamina, p => p.PhysicalAttributes.Stamina)
                .FilterRange(Strength, p => p.PhysicalAttributes.Strength);
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each range gets its own new RangeValues, so no two properties share one object, and
            // narrowing one range leaves the others unchanged.
            Consistency = new RangeValues { Lower = 0, Higher = 20 };
            Dirtiness = new RangeValues { Lower = 0, Higher = 20 };
            ImportantMatches = new RangeValues { Lower = 0, Higher = 20 };
            InjuryProness = new RangeValues { Lower = 0, Higher = 20 };
            Versatility = new RangeValues { Lower = 0, Higher = 20 };
            Acceleration = new RangeValues { Lower = 0, Higher = 20 };
            Agility = new RangeValues { Lower = 0, Higher = 20 };
            Balance = new RangeValues { Lower = 0, Higher = 20 };
            Jumping = new RangeValues { Lower = 0, Higher = 20 };
            LeftFoot = new RangeValues { Lower = 0, Higher = 20 };
            NaturalFitness = new RangeValues { Lower = 0, Higher = 20 };
            Pace = new RangeValues { Lower = 0, Higher = 20 };
            RightFoot = new RangeValues { Lower = 0, Higher = 20 };
            Stamina = new RangeValues { Lower = 0, Higher = 20 };
            Strength = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
