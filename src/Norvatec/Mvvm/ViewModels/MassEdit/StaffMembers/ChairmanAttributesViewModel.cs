/*
 * Holds four chairman attribute changes (business, interference, patience and resources) and
 * applies them to a sequence of staff. Apply hands each SetValue to ChangeValue together with a
 * getter and a setter for the matching field of the staff member's ChairmanAttributes, one
 * attribute after another. ResetFilters, which the constructor also runs, gives each attribute a
 * fresh SetValue, so none of the four properties is null after construction.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using Newtonsoft.Json;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal partial class ChairmanAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// Each field holds the value and mode for one attribute, and ResetFilters replaces it as a
        /// whole rather than clearing it.
        /// </summary>
        private SetValue business;
        private SetValue interference;
        private SetValue patience;
        private SetValue resources;

        public ChairmanAttributesViewModel()
        {
            ResetFilters();
        }

        public SetValue Business
        {
            get => business;
            set => RaiseAndSetIfChanged(ref business, value);
        }

        public SetValue Interference
        {
            get => interference;
            set => RaiseAndSetIfChanged(ref interference, value);
        }

        public SetValue Patience
        {
            get => patience;
            set => RaiseAndSetIfChanged(ref patience, value);
        }

        public SetValue Resources
        {
            get => resources;
            set => RaiseAndSetIfChanged(ref resources, value);
        }

        /// <summary>
        /// All four changes go through the same ChangeValue call, differing only in the field their
        /// lambdas read and write. The input sequence itself is returned, not a new one.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            items.ChangeValue(Business, staff => staff.ChairmanAttributes.Business, (staff, value) => staff.ChairmanAttributes.Business = value);

            items.ChangeValue(Interference, staff => staff.ChairmanAttributes.Interference, (staff, value) => staff.ChairmanAttributes.Interference = value);

            items.ChangeValue(Patience, staff => staff.ChairmanAttributes.Patience, (staff, value) => staff.ChairmanAttributes.Patience = value);

            items.ChangeValue(Resources, staff => staff.ChairmanAttributes.Resources, (staff, value) => staff.ChairmanAttributes.Resources = value);

            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            Business = new SetValue { Minimum = 1, Maximum = 20 };
            Interference = new SetValue { Minimum = 1, Maximum = 20 };
            Patience = new SetValue { Minimum = 1, Maximum = 20 };
            Resources = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
