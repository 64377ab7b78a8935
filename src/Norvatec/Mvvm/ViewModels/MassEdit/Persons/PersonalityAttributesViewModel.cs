/*
 * Edits the eight personality attributes of each person in a sequence, each attribute driven by
 * its own SetValue setting. Apply runs one ChangeValue pass per attribute in a fixed order,
 * reading the attribute, computing the new number and writing it back cast to sbyte; an attribute
 * whose setting mode is None is left as it is. The constructor calls ResetFilters so every setting
 * exists before Apply can run.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Persons
{
    internal class PersonalityAttributesViewModel<T> : ViewModel, IItemFilterChain<T>
        where T : Person
    {
        /// <summary>
        /// One setting per attribute. ResetFilters replaces each object rather than editing it, so
        /// a caller still holding an old setting no longer affects Apply.
        /// </summary>
        private SetValue adaptability;
        private SetValue ambition;
        private SetValue loyalty;
        private SetValue pressure;
        private SetValue professional;
        private SetValue sportsmanship;
        private SetValue temperament;
        private SetValue controversy;

        public PersonalityAttributesViewModel()
        {
            ResetFilters();
        }

        public SetValue Adaptability { get => adaptability; set => RaiseAndSetIfChanged(ref adaptability, value); }
        public SetValue Ambition { get => ambition; set => RaiseAndSetIfChanged(ref ambition, value); }
        public SetValue Loyalty { get => loyalty; set => RaiseAndSetIfChanged(ref loyalty, value); }
        public SetValue Pressure { get => pressure; set => RaiseAndSetIfChanged(ref pressure, value); }
        public SetValue Professional { get => professional; set => RaiseAndSetIfChanged(ref professional, value); }
        public SetValue Sportsmanship { get => sportsmanship; set => RaiseAndSetIfChanged(ref sportsmanship, value); }
        public SetValue Temperament { get => temperament; set => RaiseAndSetIfChanged(ref temperament, value); }
        public SetValue Controversy { get => controversy; set => RaiseAndSetIfChanged(ref controversy, value); }

        public IEnumerable<T> Apply(IEnumerable<T> items)
        {
            // Each call passes over the whole sequence before the next attribute starts, and the
            // same sequence flows through, so the returned items are the input objects with their
            // attributes changed in place.
            items = items
                .ChangeValue(Adaptability, p => p.PersonalityAttributes.Adaptability, (p, value) => p.PersonalityAttributes.Adaptability = (sbyte)value)
                .ChangeValue(Ambition, p => p.PersonalityAttributes.Ambition, (p, value) => p.PersonalityAttributes.Ambition = (sbyte)value)
                .ChangeValue(Loyalty, p => p.PersonalityAttributes.Loyalty, (p, value) => p.PersonalityAttributes.Loyalty = (sbyte)value)
                .ChangeValue(Pressure, p => p.PersonalityAttributes.Pressure, (p, value) => p.PersonalityAttributes.Pressure = (sbyte)value)
                .ChangeValue(Professional, p => p.PersonalityAttributes.Professional, (p, value) => p.PersonalityAttributes.Professional = (sbyte)value)
                .ChangeValue(Sportsmanship, p => p.PersonalityAttributes.Sportsmanship, (p, value) => p.PersonalityAttributes.Sportsmanship = (sbyte)value)
                .ChangeValue(Temperament, p => p.PersonalityAttributes.Temperament, (p, value) => p.PersonalityAttributes.Temperament = (sbyte)value)
                .ChangeValue(Controversy, p => p.PersonalityAttributes.Controversy, (p, value) => p.PersonalityAttributes.Controversy = (sbyte)value);

            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // In the non-Set modes the sum is capped at this Maximum: an attribute at 18 raised by
            // 5 ends at 20.
            Adaptability = new SetValue { Minimum = 1, Maximum = 20 };
            Ambition = new SetValue { Minimum = 1, Maximum = 20 };
            Loyalty = new SetValue { Minimum = 1, Maximum = 20 };
            Pressure = new SetValue { Minimum = 1, Maximum = 20 };
            Professional = new SetValue { Minimum = 1, Maximum = 20 };
            Sportsmanship = new SetValue { Minimum = 1, Maximum = 20 };
            Temperament = new SetValue { Minimum = 1, Maximum = 20 };
            Controversy = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
