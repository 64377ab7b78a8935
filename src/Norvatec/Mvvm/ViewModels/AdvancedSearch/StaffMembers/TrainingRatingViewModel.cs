/*
 * Holds one range for each of nine training star ratings of a staff member, and uses them to
 * narrow a sequence of Staff for the advanced search. Each range sits behind a property whose
 * setter goes through RaiseAndSetIfChanged. The constructor calls ResetFilters to set every range
 * to 0 to 7. Filter chains one FilterRange call per property, each reading a Stars_ value directly
 * from the staff member.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal class TrainingRatingViewModel : ViewModel, IItemFilter<Staff>
    {
        #region Members

        /// <summary>
        /// Each field holds the bounds for one star rating. Filter reads them through their
        /// properties, and ResetFilters fills them through those properties.
        /// </summary>
        private RangeValues strength;
        private RangeValues aerobic;
        private RangeValues goalkeeping;
        private RangeValues tactics;
        private RangeValues ballControl;
        private RangeValues defending;
        private RangeValues attacking;
        private RangeValues shooting;
        private RangeValues setPieces;
        #endregion

        #region Properties

        /// <summary>
        /// Every property follows one pattern: the setter passes its field by reference, the new
        /// value and its own name from nameof to RaiseAndSetIfChanged.
        /// </summary>
        public RangeValues Strength
        {
            get => this.strength;
            set => this.RaiseAndSetIfChanged(ref this.strength, value, nameof(this.Strength));
        }

        public RangeValues Aerobic
        {
            get => this.aerobic;
            set => this.RaiseAndSetIfChanged(ref this.aerobic, value, nameof(this.Aerobic));
        }

        public RangeValues Goalkeeping
        {
            get => this.goalkeeping;
            set => this.RaiseAndSetIfChanged(ref this.goalkeeping, value, nameof(this.Goalkeeping));
        }

        public RangeValues Tactics
        {
            get => this.tactics;
            set => this.RaiseAndSetIfChanged(ref this.tactics, value, nameof(this.Tactics));
        }

        public RangeValues BallControl
        {
            get => this.ballControl;
            set => this.RaiseAndSetIfChanged(ref this.ballControl, value, nameof(this.BallControl));
        }

        public RangeValues Defending
        {
            get => this.defending;
            set => this.RaiseAndSetIfChanged(ref this.defending, value, nameof(this.Defending));
        }

        public RangeValues Attacking
        {
            get => this.attacking;
            set => this.RaiseAndSetIfChanged(ref this.attacking, value, nameof(this.Attacking));
        }

        public RangeValues Shooting
        {
            get => this.shooting;
            set => this.RaiseAndSetIfChanged(ref this.shooting, value, nameof(this.Shooting));
        }

        public RangeValues SetPieces
        {
            get => this.setPieces;
            set => this.RaiseAndSetIfChanged(ref this.setPieces, value, nameof(this.SetPieces));
        }

        #endregion

        #region Constructors

        /// <summary>
        /// ResetFilters runs here so that all nine ranges hold 0 to 7 before Filter first reads
        /// them.
        /// </summary>
        public TrainingRatingViewModel()
        {
            this.ResetFilters();
        }
        #endregion

        #region Methods

        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            // Strength and Aerobic both read Stars_Strength_Aerobics, so that single value is
            // checked against two ranges and must satisfy both. For example, with Strength at 3 to
            // 7 and Aerobic at 0 to 4, only values in the overlap, 3 to 4, can remain. Every other
            // property maps to its own Stars_ value, and each call works on the output of the call
            // before it.
            return items.FilterRange(this.Strength, s => s.Stars_Strength_Aerobics, false)
                        .FilterRange(this.Aerobic, s => s.Stars_Strength_Aerobics, false)
                        .FilterRange(this.Goalkeeping, s => s.Stars_Goalkeeper, false)
                        .FilterRange(this.Tactics, s => s.Stars_Tactics, false)
                        .FilterRange(this.BallControl, s => s.Stars_Ball_Control, false)
                        .FilterRange(this.Defending, s => s.Stars_Defense, false)
                        .FilterRange(this.Attacking, s => s.Stars_Attack, false)
                        .FilterRange(this.Shooting, s => s.Stars_Shooting, false)
                        .FilterRange(this.SetPieces, s => s.Stars_Set_Pieces, false);
        }
        #endregion

        /// <summary>
        /// Every range goes back to the whole star scale, 0 to 7, so the panel keeps every staff
        /// member until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each property gets a new RangeValues through its setter rather than its field, so a
            // reset goes through RaiseAndSetIfChanged like any other edit. A new star property
            // needs a line here, or a reset leaves its range unchanged.
            Strength = new RangeValues { Lower = 0, Higher = 7 };
            Aerobic = new RangeValues { Lower = 0, Higher = 7 };
            Goalkeeping = new RangeValues { Lower = 0, Higher = 7 };
            Tactics = new RangeValues { Lower = 0, Higher = 7 };
            BallControl = new RangeValues { Lower = 0, Higher = 7 };
            Defending = new RangeValues { Lower = 0, Higher = 7 };
            Attacking = new RangeValues { Lower = 0, Higher = 7 };
            Shooting = new RangeValues { Lower = 0, Higher = 7 };
            SetPieces = new RangeValues { Lower = 0, Higher = 7 };
        }
    }
}
