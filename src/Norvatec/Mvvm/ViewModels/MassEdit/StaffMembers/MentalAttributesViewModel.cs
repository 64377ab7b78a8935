/*
 * Holds one SetValue per staff mental attribute, plus sports science, and in Apply passes each one
 * to the ChangeValue extension together with a getter and a setter for the matching field on a
 * staff object. The constructor calls ResetFilters so that all eleven SetValues exist, each with a
 * 1 to 20 range, before any binding or Apply reads them. Every property setter goes through
 * RaiseAndSetIfChanged, so whatever is bound to a property is told when ResetFilters swaps in a
 * new instance. Apply returns the sequence it was given, which lets this panel be one step in a
 * chain of IItemFilterChain<Staff> steps.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    /// <summary>
    /// Despite the filter-chain interface, Apply removes no staff and adds none; it returns the
    /// very sequence object it was passed.
    /// </summary>
    internal class MentalAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// Only the property setters assign these fields, and they stay null until the constructor
        /// has run ResetFilters.
        /// </summary>
        private SetValue _adaptability;
        private SetValue _determination;

        private SetValue _judgingPlayerAbility;
        private SetValue _judgingPlayerPotential;
        private SetValue _judgingStaffAbility;
        private SetValue _negotiating;
        private SetValue _levelOfDiscipline;
        private SetValue _motivating;
        private SetValue _physiotherapy;
        private SetValue _tacticalKnowledge;
        private SetValue _sportsScience;


        public MentalAttributesViewModel()
        {
            // Without this call every property would be null, and Apply would pass null SetValues
            // to ChangeValue.
            ResetFilters();
        }

        /// <summary>
        /// Each property here exposes a whole SetValue object rather than a number, so the view
        /// edits the object's settings and ResetFilters replaces it outright.
        /// </summary>
        public SetValue Adaptability
        {
            get => _adaptability;
            set => this.RaiseAndSetIfChanged(ref _adaptability, value);
        }

        public SetValue Determination
        {
            get => _determination;
            set => this.RaiseAndSetIfChanged(ref _determination, value);
        }

        public SetValue JudgingPlayerAbility
        {
            get => _judgingPlayerAbility;
            set => this.RaiseAndSetIfChanged(ref _judgingPlayerAbility, value);
        }

        public SetValue JudgingPlayerPotential
        {
            get => _judgingPlayerPotential;
            set => this.RaiseAndSetIfChanged(ref _judgingPlayerPotential, value);
        }

        public SetValue JudgingStaffAbility
        {
            get => _judgingStaffAbility;
            set => this.RaiseAndSetIfChanged(ref _judgingStaffAbility, value);
        }

        public SetValue Negotiating
        {
            get => _negotiating;
            set => this.RaiseAndSetIfChanged(ref _negotiating, value);
        }

        public SetValue LevelOfDiscipline
        {
            get => _levelOfDiscipline;
            set => this.RaiseAndSetIfChanged(ref _levelOfDiscipline, value);
        }

        public SetValue Motivating
        {
            get => _motivating;
            set => this.RaiseAndSetIfChanged(ref _motivating, value);
        }

        public SetValue Physiotherapy
        {
            get => _physiotherapy;
            set => this.RaiseAndSetIfChanged(ref _physiotherapy, value);
        }

        public SetValue TacticalKnowledge
        {
            get => _tacticalKnowledge;
            set => this.RaiseAndSetIfChanged(ref _tacticalKnowledge, value);
        }

        public SetValue SportsScience
        {
            get => _sportsScience;
            set => this.RaiseAndSetIfChanged(ref _sportsScience, value);
        }

        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // ChangeValue is called with the SetValue, a getter that reads the current value and a
            // setter that writes a new one, so the same extension serves every attribute.
            items.ChangeValue(Adaptability, staff => staff.StaffMentalAttributes.Adaptability,
                (staff, value) => staff.StaffMentalAttributes.Adaptability = value);
            items.ChangeValue(Determination, staff => staff.StaffMentalAttributes.Determination,
                (staff, value) => staff.StaffMentalAttributes.Determination = value);
            items.ChangeValue(JudgingPlayerAbility, staff => staff.StaffMentalAttributes.JudgingPlayerAbility,
                (staff, value) => staff.StaffMentalAttributes.JudgingPlayerAbility = value);
            items.ChangeValue(JudgingPlayerPotential, staff => staff.StaffMentalAttributes.JudgingPlayerPotential,
                (staff, value) => staff.StaffMentalAttributes.JudgingPlayerPotential = value);
            items.ChangeValue(JudgingStaffAbility, staff => staff.StaffMentalAttributes.JudgingStaffAbility,
                (staff, value) => staff.StaffMentalAttributes.JudgingStaffAbility = value);
            items.ChangeValue(Negotiating, staff => staff.StaffMentalAttributes.Negotiating,
                (staff, value) => staff.StaffMentalAttributes.Negotiating = value);
            items.ChangeValue(LevelOfDiscipline, staff => staff.StaffMentalAttributes.LevelOfDiscipline,
                (staff, value) => staff.StaffMentalAttributes.LevelOfDiscipline = value);
            items.ChangeValue(Motivating, staff => staff.StaffMentalAttributes.Motivating,
                (staff, value) => staff.StaffMentalAttributes.Motivating = value);
            items.ChangeValue(Physiotherapy, staff => staff.StaffMentalAttributes.Physiotherapy,
                (staff, value) => staff.StaffMentalAttributes.Physiotherapy = value);
            items.ChangeValue(TacticalKnowledge, staff => staff.StaffMentalAttributes.TacticalKnowledge,
                (staff, value) => staff.StaffMentalAttributes.TacticalKnowledge = value);
            // Unlike the ten calls above, this one reads and writes staff.MedicalAttributes rather
            // than StaffMentalAttributes, so this panel's SportsScience entry edits a field in the
            // medical group.
            items.ChangeValue(SportsScience, staff => staff.MedicalAttributes.SportsScience,
                (staff, value) => staff.MedicalAttributes.SportsScience = value);

            // The same sequence is returned rather than a copy, so the next step in the chain
            // receives the same staff objects.
            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // For example, after a reset Adaptability is a fresh instance with Minimum 1 and
            // Maximum 20, and any choice made on the old instance is lost, because the old object
            // is replaced rather than edited.
            Adaptability = new SetValue { Minimum = 1, Maximum = 20 };
            Determination = new SetValue { Minimum = 1, Maximum = 20 };
            JudgingPlayerAbility = new SetValue { Minimum = 1, Maximum = 20 };
            JudgingPlayerPotential = new SetValue { Minimum = 1, Maximum = 20 };
            JudgingStaffAbility = new SetValue { Minimum = 1, Maximum = 20 };
            Negotiating = new SetValue { Minimum = 1, Maximum = 20 };
            LevelOfDiscipline = new SetValue { Minimum = 1, Maximum = 20 };
            Motivating = new SetValue { Minimum = 1, Maximum = 20 };
            Physiotherapy = new SetValue { Minimum = 1, Maximum = 20 };
            TacticalKnowledge = new SetValue { Minimum = 1, Maximum = 20 };
            SportsScience = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
