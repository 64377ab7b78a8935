/*
 * Holds one adjustable range for each of fourteen mental attributes of a player and narrows a
 * sequence of players with those ranges. The constructor calls ResetFilters, which sets every
 * range through its property, so each range has a value before Filter reads it. Each property
 * setter goes through RaiseAndSetIfChanged from the ViewModel base. Filter passes the players
 * through one FilterRange call per attribute, each taking the sequence the previous call returned,
 * so the panel's output is all fourteen range filters applied in turn.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Players
{
    using Norvatec.Framework.GameObjects;
    using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
    using System.Collections.Generic;

    internal partial class MentalAttributesViewModel : ViewModel, IItemFilter<Player>
    {
        /// <summary>
        /// Backing fields, one per mental attribute, each read by Filter through its property and
        /// replaced as a whole by the setters.
        /// </summary>
        private RangeValues aggression;
        private RangeValues anticipation;
        private RangeValues bravery;
        private RangeValues composure;
        private RangeValues concentration;
        private RangeValues vision;
        private RangeValues decisions;
        private RangeValues determination;
        private RangeValues flair;
        private RangeValues leadership;
        private RangeValues offTheBall;
        private RangeValues positioning;
        private RangeValues teamwork;
        private RangeValues workrate;

        /// <summary>
        /// Runs ResetFilters so a new instance starts with the full range on every attribute and
        /// Filter never reads a range that was not set.
        /// </summary>
        public MentalAttributesViewModel()
        {
            this.ResetFilters();
        }

        /// <summary>
        /// Each range property follows one pattern: the getter returns the field, and the setter
        /// hands the new range to RaiseAndSetIfChanged, which takes the field by reference so it
        /// can store the value itself.
        /// </summary>
        public RangeValues Aggression
        {
            get { return aggression; }
            set { this.RaiseAndSetIfChanged(ref aggression, value); }
        }

        public RangeValues Anticipation
        {
            get { return anticipation; }
            set { this.RaiseAndSetIfChanged(ref anticipation, value); }
        }

        public RangeValues Bravery
        {
            get { return bravery; }
            set { this.RaiseAndSetIfChanged(ref bravery, value); }
        }

        public RangeValues Composure
        {
            get { return composure; }
            set { this.RaiseAndSetIfChanged(ref composure, value); }
        }

        public RangeValues Concentration
        {
            get { return concentration; }
            set { this.RaiseAndSetIfChanged(ref concentration, value); }
        }

        public RangeValues Vision
        {
            get { return vision; }
            set { this.RaiseAndSetIfChanged(ref vision, value); }
        }

        public RangeValues Decisions
        {
            get { return decisions; }
            set { this.RaiseAndSetIfChanged(ref decisions, value); }
        }

        public RangeValues Determination
        {
            get { return determination; }
            set { this.RaiseAndSetIfChanged(ref determination, value); }
        }

        public RangeValues Flair
        {
            get { return flair; }
            set { this.RaiseAndSetIfChanged(ref flair, value); }
        }

        public RangeValues Leadership
        {
            get { return leadership; }
            set { this.RaiseAndSetIfChanged(ref leadership, value); }
        }

        public RangeValues OffTheBall
        {
            get { return offTheBall; }
            set { this.RaiseAndSetIfChanged(ref offTheBall, value); }
        }

        public RangeValues Positioning
        {
            get { return positioning; }
            set { this.RaiseAndSetIfChanged(ref positioning, value); }
        }

        public RangeValues Teamwork
        {
            get { return teamwork; }
            set { this.RaiseAndSetIfChanged(ref teamwork, value); }
        }

        public RangeValues Workrate
        {
            get { return workrate; }
            set { this.RaiseAndSetIfChanged(ref workrate, value); }
        }

        /// <summary>
        /// Builds its result by chaining fourteen FilterRange calls, one per attribute, each
        /// pairing the range object held in the property at the time of the call with a selector
        /// that reads the matching value from the player's MentalAttributes. Because each step
        /// takes the previous step's output, changing the order of these lines changes only the
        /// nesting, not which ranges are applied.
        /// </summary>
        public IEnumerable<Player> Filter(IEnumerable<Player> items)
        {
            // The trailing false is passed alike to all fourteen calls, so every attribute is
            // handled by FilterRange in the same way.
            items = items.FilterRange(this.Aggression, p => p.MentalAttributes.Aggression, false);
            items = items.FilterRange(this.Anticipation, p => p.MentalAttributes.Anticipation, false);
            items = items.FilterRange(this.Bravery, p => p.MentalAttributes.Bravery, false);
            items = items.FilterRange(this.Composure, p => p.MentalAttributes.Composure, false);
            items = items.FilterRange(this.Concentration, p => p.MentalAttributes.Concentration, false);
            items = items.FilterRange(this.Vision, p => p.MentalAttributes.Vision, false);
            items = items.FilterRange(this.Decisions, p => p.MentalAttributes.Decisions, false);
            items = items.FilterRange(this.Determination, p => p.MentalAttributes.Determination, false);
            items = items.FilterRange(this.Flair, p => p.MentalAttributes.Flair, false);
            items = items.FilterRange(this.Leadership, p => p.MentalAttributes.Leadership, false);
            items = items.FilterRange(this.OffTheBall, p => p.MentalAttributes.OffTheBall, false);
            items = items.FilterRange(this.Positioning, p => p.MentalAttributes.Positioning, false);
            items = items.FilterRange(this.Teamwork, p => p.MentalAttributes.Teamwork, false);
            items = items.FilterRange(this.Workrate, p => p.MentalAttributes.Workrate, false);
            // Filter itself assigns no field, so calling it leaves every range as it was.
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each range gets a new instance instead of having Lower and Higher changed on the
            // existing one, so every assignment goes through its property setter and
            // RaiseAndSetIfChanged.
            Aggression = new RangeValues { Lower = 0, Higher = 20 };
            Anticipation = new RangeValues { Lower = 0, Higher = 20 };
            Bravery = new RangeValues { Lower = 0, Higher = 20 };
            Composure = new RangeValues { Lower = 0, Higher = 20 };
            Concentration = new RangeValues { Lower = 0, Higher = 20 };
            Vision = new RangeValues { Lower = 0, Higher = 20 };
            Decisions = new RangeValues { Lower = 0, Higher = 20 };
            Determination = new RangeValues { Lower = 0, Higher = 20 };
            Flair = new RangeValues { Lower = 0, Higher = 20 };
            Leadership = new RangeValues { Lower = 0, Higher = 20 };
            OffTheBall = new RangeValues { Lower = 0, Higher = 20 };
            Positioning = new RangeValues { Lower = 0, Higher = 20 };
            Teamwork = new RangeValues { Lower = 0, Higher = 20 };
            Workrate = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
