/*
 * Filters a sequence of players by 25 attribute ranges: 11 goalkeeper attributes and 14 technical
 * attributes. Each range is held in a private field behind a public property whose setter goes
 * through RaiseAndSetIfChanged. The constructor runs ResetFilters, so every range starts at 0 to
 * 20 before the first call to Filter. Filter passes the sequence through one FilterRange stage per
 * property, each stage working on the output of the one before. To add an attribute, a maintainer
 * needs a field and property, a stage in Filter and a line in ResetFilters, or the new range is
 * never reset.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    internal partial class TechnicalAndGoalKeeperViewModel : ViewModel, IItemFilter<Player>
    {

        /// <summary>
        /// Every range below follows the same pattern: the getter returns this field, and the
        /// setter hands the field by ref to RaiseAndSetIfChanged.
        /// </summary>
        private RangeValues aerialAbility;

        public RangeValues AerialAbility
        {
            get => aerialAbility;
            // The setter writes the field only through RaiseAndSetIfChanged. Assigning the field
            // directly elsewhere in this class would skip whatever that call raises.
            set => this.RaiseAndSetIfChanged(ref aerialAbility, value);
        }

        /// <summary>
        /// From here through throwing, each range is matched in Filter against a value read from
        /// GoalKeeperAttributes.
        /// </summary>
        private RangeValues commandOfArea;

        public RangeValues CommandOfArea
        {
            get => commandOfArea;
            set => this.RaiseAndSetIfChanged(ref commandOfArea, value);
        }

        private RangeValues communication;

        public RangeValues Communication
        {
            get => communication;
            set => this.RaiseAndSetIfChanged(ref communication, value);
        }

        private RangeValues eccentricity;

        public RangeValues Eccentricity
        {
            get => eccentricity;
            set => this.RaiseAndSetIfChanged(ref eccentricity, value);
        }

        private RangeValues handling;

        public RangeValues Handling
        {
            get => handling;
            set => this.RaiseAndSetIfChanged(ref handling, value);
        }

        private RangeValues kicking;

        public RangeValues Kicking
        {
            get => kicking;
            set => this.RaiseAndSetIfChanged(ref kicking, value);
        }

        private RangeValues oneOnOnes;

        public RangeValues OneOnOnes
        {
            get => oneOnOnes;
            set => this.RaiseAndSetIfChanged(ref oneOnOnes, value);
        }

        private RangeValues reflexes;

        public RangeValues Reflexes
        {
            get => reflexes;
            set => this.RaiseAndSetIfChanged(ref reflexes, value);
        }

        private RangeValues rushingOut;

        public RangeValues RushingOut
        {
            get => rushingOut;
            set => this.RaiseAndSetIfChanged(ref rushingOut, value);
        }

        private RangeValues tendencyToPunch;

        public RangeValues TendencyToPunch
        {
            get => tendencyToPunch;
            set => this.RaiseAndSetIfChanged(ref tendencyToPunch, value);
        }

        private RangeValues throwing;

        public RangeValues Throwing
        {
            get => throwing;
            set => this.RaiseAndSetIfChanged(ref throwing, value);
        }

        /// <summary>
        /// From here through technique, each range is matched in Filter against a value read from
        /// TechnicalAttributes.
        /// </summary>
        private RangeValues corners;

        public RangeValues Corners
        {
            get => corners;
            set => this.RaiseAndSetIfChanged(ref corners, value);
        }

        private RangeValues crossing;

        public RangeValues Crossing
        {
            get => crossing;
            set => this.RaiseAndSetIfChanged(ref crossing, value);
        }

        private RangeValues dribbling;

        public RangeValues Dribbling
        {
            get => dribbling;
            set => this.RaiseAndSetIfChanged(ref dribbling, value);
        }

        private RangeValues finishing;

        public RangeValues Finishing
        {
            get => finishing;
            set => this.RaiseAndSetIfChanged(ref finishing, value);
        }

        private RangeValues firstTouch;

        public RangeValues FirstTouch
        {
            get => firstTouch;
            set => this.RaiseAndSetIfChanged(ref firstTouch, value);
        }

        private RangeValues freekicks;

        public RangeValues Freekicks
        {
            get => freekicks;
            set => this.RaiseAndSetIfChanged(ref freekicks, value);
        }

        private RangeValues heading;

        public RangeValues Heading
        {
            get => heading;
            set => this.RaiseAndSetIfChanged(ref heading, value);
        }

        private RangeValues longShots;

        public RangeValues LongShots
        {
            get => longShots;
            set => this.RaiseAndSetIfChanged(ref longShots, value);
        }

        private RangeValues longthrows;

        public RangeValues Longthrows
        {
            get => longthrows;
            set => this.RaiseAndSetIfChanged(ref longthrows, value);
        }

        private RangeValues marking;

        public RangeValues Marking
        {
            get => marking;
            set => this.RaiseAndSetIfChanged(ref marking, value);
        }

        private RangeValues passing;

        public RangeValues Passing
        {
            get => passing;
            set => this.RaiseAndSetIfChanged(ref passing, value);
        }

        private RangeValues penaltyTaking;

        public RangeValues PenaltyTaking
        {
            get => penaltyTaking;
            set => this.RaiseAndSetIfChanged(ref penaltyTaking, value);
        }

        private RangeValues tackling;

        public RangeValues Tackling
        {
            get => tackling;
            set => this.RaiseAndSetIfChanged(ref tackling, value);
        }

        private RangeValues technique;

        public RangeValues Technique
        {
            get => technique;
            set => this.RaiseAndSetIfChanged(ref technique, value);
        }

        /// <summary>
        /// Calling ResetFilters here means no property keeps the default value of RangeValues.
        /// Filter can then be called right after construction, with every stage given a 0 to 20
        /// range.
        /// </summary>
        public TechnicalAndGoalKeeperViewModel()
        {
            ResetFilters();
        }

        /// <summary>
        /// Each line reassigns the local items to the result of one FilterRange call, so the next
        /// stage sees only what the previous stage let through. The caller's sequence is never
        /// replaced, because only the parameter variable changes. What comes back is the sequence
        /// left after all 25 stages.
        /// </summary>
        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            // Each stage pairs a range property with a selector. Both must name the same
            // attribute, because a mismatched selector would compile and silently filter on the
            // wrong value.
            items = items.FilterRange(AerialAbility, p => p.GoalKeeperAttributes.AerialAbility);
            items = items.FilterRange(CommandOfArea, p => p.GoalKeeperAttributes.CommandOfArea);
            items = items.FilterRange(Communication, p => p.GoalKeeperAttributes.Communication);
            items = items.FilterRange(Eccentricity, p => p.GoalKeeperAttributes.Eccentricity);
            items = items.FilterRange(Handling, p => p.GoalKeeperAttributes.Handling);
            items = items.FilterRange(Kicking, p => p.GoalKeeperAttributes.Kicking);
            items = items.FilterRange(OneOnOnes, p => p.GoalKeeperAttributes.OneOnOnes);
            items = items.FilterRange(Reflexes, p => p.GoalKeeperAttributes.Reflexes);
            items = items.FilterRange(RushingOut, p => p.GoalKeeperAttributes.RushingOut);
            items = items.FilterRange(TendencyToPunch, p => p.GoalKeeperAttributes.TendencyToPunch);
            items = items.FilterRange(Throwing, p => p.GoalKeeperAttributes.Throwing);
            // The remaining 14 stages read from TechnicalAttributes rather than
            // GoalKeeperAttributes. The order of these stages matches the order of the fields and
            // of ResetFilters.
            items = items.FilterRange(Corners, p => p.TechnicalAttributes.Corners);
            items = items.FilterRange(Crossing, p => p.TechnicalAttributes.Crossing);
            items = items.FilterRange(Dribbling, p => p.TechnicalAttributes.Dribbling);
            items = items.FilterRange(Finishing, p => p.TechnicalAttributes.Finishing);
            items = items.FilterRange(FirstTouch, p => p.TechnicalAttributes.FirstTouch);
            items = items.FilterRange(Freekicks, p => p.TechnicalAttributes.Freekicks);
            items = items.FilterRange(Heading, p => p.TechnicalAttributes.Heading);
            items = items.FilterRange(LongShots, p => p.TechnicalAttributes.LongShots);
            items = items.FilterRange(Longthrows, p => p.TechnicalAttributes.Longthrows);
            items = items.FilterRange(Marking, p => p.TechnicalAttributes.Marking);
            items = items.FilterRange(Passing, p => p.TechnicalAttributes.Passing);
            items = items.FilterRange(PenaltyTaking, p => p.TechnicalAttributes.PenaltyTaking);
            items = items.FilterRange(Tackling, p => p.TechnicalAttributes.Tackling);

            // Technique is the last stage. A new attribute filter added after it must also get a
            // matching line in ResetFilters.
            items = items.FilterRange(Technique, p => p.TechnicalAttributes.Technique);

            // The result is the chain built by the 25 FilterRange calls above, returned without
            // any further step.
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each line builds a new RangeValues with Lower 0 and Higher 20 and assigns it through
            // the property, not the field. A reset therefore takes the same RaiseAndSetIfChanged
            // path as an edit to one range.
            AerialAbility = new RangeValues { Lower = 0, Higher = 20 };
            CommandOfArea = new RangeValues { Lower = 0, Higher = 20 };
            Communication = new RangeValues { Lower = 0, Higher = 20 };
            Eccentricity = new RangeValues { Lower = 0, Higher = 20 };
            Handling = new RangeValues { Lower = 0, Higher = 20 };
            Kicking = new RangeValues { Lower = 0, Higher = 20 };
            OneOnOnes = new RangeValues { Lower = 0, Higher = 20 };
            Reflexes = new RangeValues { Lower = 0, Higher = 20 };
            RushingOut = new RangeValues { Lower = 0, Higher = 20 };
            TendencyToPunch = new RangeValues { Lower = 0, Higher = 20 };
            Throwing = new RangeValues { Lower = 0, Higher = 20 };
            // The technical ranges are reset to the same 0 to 20 scale as the goalkeeper ranges
            // above, so both groups start equally wide.
            Corners = new RangeValues { Lower = 0, Higher = 20 };
            Crossing = new RangeValues { Lower = 0, Higher = 20 };
            Dribbling = new RangeValues { Lower = 0, Higher = 20 };
            Finishing = new RangeValues { Lower = 0, Higher = 20 };
            FirstTouch = new RangeValues { Lower = 0, Higher = 20 };
            Freekicks = new RangeValues { Lower = 0, Higher = 20 };
            Heading = new RangeValues { Lower = 0, Higher = 20 };
            LongShots = new RangeValues { Lower = 0, Higher = 20 };
            Longthrows = new RangeValues { Lower = 0, Higher = 20 };
            Marking = new RangeValues { Lower = 0, Higher = 20 };
            Passing = new RangeValues { Lower = 0, Higher = 20 };
            PenaltyTaking = new RangeValues { Lower = 0, Higher = 20 };
            Tackling = new RangeValues { Lower = 0, Higher = 20 };
            // ResetFilters is public, so it can be called again after construction to put all 25
            // ranges back to 0 to 20 at once.
            Technique = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
