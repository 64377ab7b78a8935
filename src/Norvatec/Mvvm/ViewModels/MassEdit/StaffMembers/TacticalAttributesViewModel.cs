/*
 * Holds one pending change for each of the fourteen tactical attributes of a Staff record and
 * writes those changes onto a sequence of staff. The constructor calls ResetFilters, which gives
 * each SetValue the 1 to 20 range, so no property is null when Apply runs. Apply hands each
 * SetValue to ChangeValue together with a getter and a setter for the matching member of
 * staff.TacticalAttributes. It then returns the same sequence it was given, so the parent view
 * model can pass it on to the next group.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal class TacticalAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// One SetValue per tactical attribute; each field's name matches the member of
        /// staff.TacticalAttributes that Apply reads and writes with it.
        /// </summary>
        private SetValue attacking;
        private SetValue depth;
        private SetValue directness;
        private SetValue flamboyancy;
        private SetValue flexibility;
        private SetValue freeRoles;
        private SetValue marking;
        private SetValue offSide;
        private SetValue pressing;
        private SetValue sittingBack;
        private SetValue tempo;
        private SetValue useOfPlaymaker;
        private SetValue useOfSubstitutions;
        private SetValue width;

        /// <summary>
        /// Calling ResetFilters here fills all fourteen properties, so Apply can read them without
        /// null checks straight after construction.
        /// </summary>
        public TacticalAttributesViewModel()
        {
            ResetFilters();
        }

        /// <summary>
        /// Each property below carries the setting for one attribute; replacing its SetValue goes
        /// through RaiseAndSetIfChanged, which is how ResetFilters replaces all of them at once.
        /// </summary>
        public SetValue Attacking
        {
            get => attacking;
            set => RaiseAndSetIfChanged(ref attacking, value);
        }

        public SetValue Depth
        {
            get => depth;
            set => RaiseAndSetIfChanged(ref depth, value);
        }

        public SetValue Directness
        {
            get => directness;
            set => RaiseAndSetIfChanged(ref directness, value);
        }

        public SetValue Flamboyancy
        {
            get => flamboyancy;
            set => RaiseAndSetIfChanged(ref flamboyancy, value);
        }

        public SetValue Flexibility
        {
            get => flexibility;
            set => RaiseAndSetIfChanged(ref flexibility, value);
        }

        public SetValue FreeRoles
        {
            get => freeRoles;
            set => RaiseAndSetIfChanged(ref freeRoles, value);
        }

        public SetValue Marking
        {
            get => marking;
            set => RaiseAndSetIfChanged(ref marking, value);
        }

        public SetValue OffSide
        {
            get => offSide;
            set => RaiseAndSetIfChanged(ref offSide, value);
        }

        public SetValue Pressing
        {
            get => pressing;
            set => RaiseAndSetIfChanged(ref pressing, value);
        }

        public SetValue SittingBack
        {
            get => sittingBack;
            set => RaiseAndSetIfChanged(ref sittingBack, value);
        }

        public SetValue Tempo
        {
            get => tempo;
            set => RaiseAndSetIfChanged(ref tempo, value);
        }

        public SetValue UseOfPlaymaker
        {
            get => useOfPlaymaker;
            set => RaiseAndSetIfChanged(ref useOfPlaymaker, value);
        }

        public SetValue UseOfSubstitutions
        {
            get => useOfSubstitutions;
            set => RaiseAndSetIfChanged(ref useOfSubstitutions, value);
        }

        public SetValue Width
        {
            get => width;
            set => RaiseAndSetIfChanged(ref width, value);
        }

        /// <summary>
        /// The fourteen ChangeValue calls act on the same items in a fixed order, each on its own
        /// member of staff.TacticalAttributes, so no call reads what another wrote. Adding an
        /// attribute means adding a field, a property, a line here and a line in ResetFilters.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // The getter supplies ChangeValue with the current value for each staff member, and
            // the setter stores the new one on staff.TacticalAttributes.
            items.ChangeValue(Attacking, staff => staff.TacticalAttributes.Attacking, (staff, value) => staff.TacticalAttributes.Attacking = value);
            items.ChangeValue(Depth, staff => staff.TacticalAttributes.Depth, (staff, value) => staff.TacticalAttributes.Depth = value);
            items.ChangeValue(Directness, staff => staff.TacticalAttributes.Directness, (staff, value) => staff.TacticalAttributes.Directness = value);
            items.ChangeValue(Flamboyancy, staff => staff.TacticalAttributes.Flamboyancy, (staff, value) => staff.TacticalAttributes.Flamboyancy = value);
            items.ChangeValue(Flexibility, staff => staff.TacticalAttributes.Flexibility, (staff, value) => staff.TacticalAttributes.Flexibility = value);
            items.ChangeValue(FreeRoles, staff => staff.TacticalAttributes.FreeRoles, (staff, value) => staff.TacticalAttributes.FreeRoles = value);
            items.ChangeValue(Marking, staff => staff.TacticalAttributes.Marking, (staff, value) => staff.TacticalAttributes.Marking = value);
            items.ChangeValue(OffSide, staff => staff.TacticalAttributes.OffSide, (staff, value) => staff.TacticalAttributes.OffSide = value);
            items.ChangeValue(Pressing, staff => staff.TacticalAttributes.Pressing, (staff, value) => staff.TacticalAttributes.Pressing = value);
            items.ChangeValue(SittingBack, staff => staff.TacticalAttributes.SittingBack, (staff, value) => staff.TacticalAttributes.SittingBack = value);
            items.ChangeValue(Tempo, staff => staff.TacticalAttributes.Tempo, (staff, value) => staff.TacticalAttributes.Tempo = value);
            items.ChangeValue(UseOfPlaymaker, staff => staff.TacticalAttributes.UseOfPlaymaker, (staff, value) => staff.TacticalAttributes.UseOfPlaymaker = value);
            items.ChangeValue(UseOfSubstitutions, staff => staff.TacticalAttributes.UseOfSubstitutions, (staff, value) => staff.TacticalAttributes.UseOfSubstitutions = value);
            items.ChangeValue(Width, staff => staff.TacticalAttributes.Width, (staff, value) => staff.TacticalAttributes.Width = value);

            // The input sequence is returned as it came, not a filtered copy, so this group
            // changes values but removes no staff from the chain.
            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // Fresh instances replace the old ones rather than being edited in place, so any code
            // still holding a previous SetValue keeps its old settings.
            Attacking = new SetValue { Minimum = 1, Maximum = 20 };
            Depth = new SetValue { Minimum = 1, Maximum = 20 };
            Directness = new SetValue { Minimum = 1, Maximum = 20 };
            Flamboyancy = new SetValue { Minimum = 1, Maximum = 20 };
            Flexibility = new SetValue { Minimum = 1, Maximum = 20 };
            FreeRoles = new SetValue { Minimum = 1, Maximum = 20 };
            Marking = new SetValue { Minimum = 1, Maximum = 20 };
            OffSide = new SetValue { Minimum = 1, Maximum = 20 };
            Pressing = new SetValue { Minimum = 1, Maximum = 20 };
            SittingBack = new SetValue { Minimum = 1, Maximum = 20 };
            Tempo = new SetValue { Minimum = 1, Maximum = 20 };
            UseOfPlaymaker = new SetValue { Minimum = 1, Maximum = 20 };
            UseOfSubstitutions = new SetValue { Minimum = 1, Maximum = 20 };
            Width = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
