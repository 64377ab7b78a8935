/*
 * Filters people by eight personality scores, each held as an inclusive lower and higher bound.
 * Filter chains one FilterRange per score with the zero-range exemption left off, so a 0 to 0
 * range keeps only people who score 0 on that attribute. The constructor runs ResetFilters, so a
 * new panel starts with every range at 0 to 20.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Persons
{
    internal partial class PersonalityAttributesViewModel<T> : ViewModel, IItemFilter<T> where T : Person
    {
        /// <summary>
        /// One range per score. The properties below expose them, and Filter reads them through
        /// those properties.
        /// </summary>
        private RangeValues adaptability;
        private RangeValues ambition;
        private RangeValues loyalty;
        private RangeValues pressure;
        private RangeValues professional;
        private RangeValues sportsmanship;
        private RangeValues temperament;
        private RangeValues controversy;

        public PersonalityAttributesViewModel()
        {
            ResetFilters();
        }

        public RangeValues Adaptability
        {
            get => adaptability;
            set => RaiseAndSetIfChanged(ref adaptability, value);
        }

        public RangeValues Ambition
        {
            get => ambition;
            set => RaiseAndSetIfChanged(ref ambition, value);
        }

        public RangeValues Loyalty
        {
            get => loyalty;
            set => RaiseAndSetIfChanged(ref loyalty, value);
        }

        public RangeValues Pressure
        {
            get => pressure;
            set => RaiseAndSetIfChanged(ref pressure, value);
        }

        public RangeValues Professional
        {
            get => professional;
            set => RaiseAndSetIfChanged(ref professional, value);
        }

        public RangeValues Sportsmanship
        {
            get => sportsmanship;
            set => RaiseAndSetIfChanged(ref sportsmanship, value);
        }

        public RangeValues Temperament
        {
            get => temperament;
            set => RaiseAndSetIfChanged(ref temperament, value);
        }

        public RangeValues Controversy
        {
            get => controversy;
            set => RaiseAndSetIfChanged(ref controversy, value);
        }

        /// <summary>
        /// A person is kept only if every one of the eight scores falls inside its range. For
        /// example, Ambition set to 15 to 20 keeps a person with ambition 17 and drops one with 12.
        /// The untouched ranges at 0 to 20 still drop any score outside that scale.
        /// </summary>
        public IEnumerable<T> Filter(IEnumerable<T> items)
        {
            return items
                .FilterRange(Adaptability, p => p.PersonalityAttributes.Adaptability)
                .FilterRange(Ambition, p => p.PersonalityAttributes.Ambition)
                .FilterRange(Loyalty, p => p.PersonalityAttributes.Loyalty)
                .FilterRange(Pressure, p => p.PersonalityAttributes.Pressure)
                .FilterRange(Professional, p => p.PersonalityAttributes.Professional)
                .FilterRange(Sportsmanship, p => p.PersonalityAttributes.Sportsmanship)
                .FilterRange(Temperament, p => p.PersonalityAttributes.Temperament)
                .FilterRange(Controversy, p => p.PersonalityAttributes.Controversy);
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each range is set through its property rather than its field, so every reset goes
            // through RaiseAndSetIfChanged just as an edit would.
            Adaptability = new RangeValues { Lower = 0, Higher = 20 };
            Ambition = new RangeValues { Lower = 0, Higher = 20 };
            Loyalty = new RangeValues { Lower = 0, Higher = 20 };
            Pressure = new RangeValues { Lower = 0, Higher = 20 };
            Professional = new RangeValues { Lower = 0, Higher = 20 };
            Sportsmanship = new RangeValues { Lower = 0, Higher = 20 };
            Temperament = new RangeValues { Lower = 0, Higher = 20 };
            Controversy = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
