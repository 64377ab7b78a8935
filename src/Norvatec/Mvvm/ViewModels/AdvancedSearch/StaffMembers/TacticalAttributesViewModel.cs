/*
 * Holds one lower-and-upper range for each of fourteen tactical attributes of a staff member, and
 * uses them to narrow a sequence of Staff for the advanced search. Each range lives in a private
 * field behind a property whose setter goes through RaiseAndSetIfChanged, so a bound view can edit
 * it. The constructor calls ResetFilters, which sets every range to 0 to 20 through those
 * properties. Filter passes the incoming items through one FilterRange call per range, each
 * reading the matching value from the staff member's TacticalAttributes, and returns the result of
 * the last call.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal class TacticalAttributesViewModel : ViewModel, IItemFilter<Staff>
    {
        #region Members

        /// <summary>
        /// Each field holds the current bounds of one attribute. Filter reads them only through
        /// their properties, and ResetFilters writes them only through their properties. The
        /// constructor fills every one of them before any other code can read it.
        /// </summary>
        private RangeValues attacking;
        private RangeValues depth;
        private RangeValues directness;
        private RangeValues flamboyancy;
        private RangeValues flexibility;
        private RangeValues freeRoles;
        private RangeValues marking;
        private RangeValues offSide;
        private RangeValues pressing;
        private RangeValues sittingBack;
        private RangeValues tempo;
        private RangeValues useOfPlaymaker;
        private RangeValues useOfSubstitutions;
        private RangeValues width;
        #endregion

        #region Properties

        /// <summary>
        /// Every property below follows the same pattern: the getter returns its field, and the
        /// setter passes the field by reference, the new value and its own name from nameof to
        /// RaiseAndSetIfChanged. A new attribute should copy this pattern with its own property
        /// name.
        /// </summary>
        public RangeValues Attacking
        {
            get => this.attacking;
            set => this.RaiseAndSetIfChanged(ref this.attacking, value, nameof(this.Attacking));
        }

        public RangeValues Depth
        {
            get => this.depth;
            set => this.RaiseAndSetIfChanged(ref this.depth, value, nameof(this.Depth));
        }

        public RangeValues Directness
        {
            get => this.directness;
            set => this.RaiseAndSetIfChanged(ref this.directness, value, nameof(this.Directness));
        }

        public RangeValues Flamboyancy
        {
            get => this.flamboyancy;
            set => this.RaiseAndSetIfChanged(ref this.flamboyancy, value, nameof(this.Flamboyancy));
        }

        public RangeValues Flexibility
        {
            get => this.flexibility;
            set => this.RaiseAndSetIfChanged(ref this.flexibility, value, nameof(this.Flexibility));
        }

        public RangeValues FreeRoles
        {
            get => this.freeRoles;
            set => this.RaiseAndSetIfChanged(ref this.freeRoles, value, nameof(this.FreeRoles));
        }

        public RangeValues Marking
        {
            get => this.marking;
            set => this.RaiseAndSetIfChanged(ref this.marking, value, nameof(this.Marking));
        }

        public RangeValues OffSide
        {
            get => this.offSide;
            set => this.RaiseAndSetIfChanged(ref this.offSide, value, nameof(this.OffSide));
        }

        public RangeValues Pressing
        {
            get => this.pressing;
            set => this.RaiseAndSetIfChanged(ref this.pressing, value, nameof(this.Pressing));
        }

        public RangeValues SittingBack
        {
            get => this.sittingBack;
            set => this.RaiseAndSetIfChanged(ref this.sittingBack, value, nameof(this.SittingBack));
        }

        public RangeValues Tempo
        {
            get => this.tempo;
            set => this.RaiseAndSetIfChanged(ref this.tempo, value, nameof(this.Tempo));
        }

        public RangeValues UseOfPlaymaker
        {
            get => this.useOfPlaymaker;
            set => this.RaiseAndSetIfChanged(ref this.useOfPlaymaker, value, nameof(this.UseOfPlaymaker));
        }

        public RangeValues UseOfSubstitutions
        {
            get => this.useOfSubstitutions;
            set => this.RaiseAndSetIfChanged(ref this.useOfSubstitutions, value, nameof(this.UseOfSubstitutions));
        }
        
        public RangeValues Width
        {
            get => this.width;
            set => this.RaiseAndSetIfChanged(ref this.width, value, nameof(this.Width));
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Calling ResetFilters here gives every range its 0 to 20 bounds before the object is
        /// handed out, so Filter never reads a range that was never set.
        /// </summary>
        public TacticalAttributesViewModel()
        {
            this.ResetFilters();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Implements IItemFilter&lt;Staff&gt; by feeding the items through fourteen FilterRange
        /// calls in a row, one per property, and returning whatever the last call yields. The
        /// ranges are read at the moment Filter is called, and every call passes the same false as
        /// its last argument.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            // Each FilterRange receives the output of the call before it, so a staff member stays
            // only if it passes the range check of every attribute. To add an attribute, add a
            // field, a property, a line in ResetFilters and a call here that reads the same value
            // from TacticalAttributes.
            return items
                .FilterRange(this.Attacking, p => p.TacticalAttributes.Attacking, false)
                .FilterRange(this.Depth, p => p.TacticalAttributes.Depth, false)
                .FilterRange(this.Directness, p => p.TacticalAttributes.Directness, false)
                .FilterRange(this.Flamboyancy, p => p.TacticalAttributes.Flamboyancy, false)
                .FilterRange(this.Flexibility, p => p.TacticalAttributes.Flexibility, false)
                .FilterRange(this.FreeRoles, p => p.TacticalAttributes.FreeRoles, false)
                .FilterRange(this.Marking, p => p.TacticalAttributes.Marking, false)
                .FilterRange(this.OffSide, p => p.TacticalAttributes.OffSide, false)
                .FilterRange(this.Pressing, p => p.TacticalAttributes.Pressing, false)
                .FilterRange(this.SittingBack, p => p.TacticalAttributes.SittingBack, false)
                .FilterRange(this.Tempo, p => p.TacticalAttributes.Tempo, false)
                .FilterRange(this.UseOfPlaymaker, p => p.TacticalAttributes.UseOfPlaymaker, false)
                .FilterRange(this.UseOfSubstitutions, p => p.TacticalAttributes.UseOfSubstitutions, false)
                .FilterRange(this.Width, p => p.TacticalAttributes.Width, false);
        }
        #endregion

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Assigning the properties rather than the fields sends each reset through
            // RaiseAndSetIfChanged like any other edit. A fresh RangeValues is built for each
            // attribute, so no two ranges start out sharing one instance.
            Attacking = new RangeValues { Lower = 0, Higher = 20 };
            Depth = new RangeValues { Lower = 0, Higher = 20 };
            Directness = new RangeValues { Lower = 0, Higher = 20 };
            Flamboyancy = new RangeValues { Lower = 0, Higher = 20 };
            Flexibility = new RangeValues { Lower = 0, Higher = 20 };
            FreeRoles = new RangeValues { Lower = 0, Higher = 20 };
            Marking = new RangeValues { Lower = 0, Higher = 20 };
            OffSide = new RangeValues { Lower = 0, Higher = 20 };
            Pressing = new RangeValues { Lower = 0, Higher = 20 };
            SittingBack = new RangeValues { Lower = 0, Higher = 20 };
            Tempo = new RangeValues { Lower = 0, Higher = 20 };
            UseOfPlaymaker = new RangeValues { Lower = 0, Higher = 20 };
            UseOfSubstitutions = new RangeValues { Lower = 0, Higher = 20 };
            Width = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
