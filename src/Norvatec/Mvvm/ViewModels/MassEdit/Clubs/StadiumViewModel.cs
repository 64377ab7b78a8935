/*
 * Collects mass-edit settings for three club attendance figures and for stadium capacity, and
 * applies them to a sequence of clubs. The constructor calls ResetFilters, so all four SetValue
 * properties exist before any binding reads them. Apply chains one ChangeValue call per property
 * in a fixed order. Each call pairs a SetValue with lambdas that read and write the matching
 * value.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Clubs
{
    partial class StadiumViewModel : ViewModel, IItemFilterChain<Club>
    {
        private SetValue averageAttendance;
        private SetValue minimumAttendance;
        private SetValue maximumAttendance;
        private SetValue capacity;

        public StadiumViewModel()
        {
            ResetFilters();
        }

        public SetValue AverageAttendance
        {
            get => averageAttendance;
            set => RaiseAndSetIfChanged(ref averageAttendance, value);
        }

        public SetValue MinimumAttendance
        {
            get => minimumAttendance;
            set => RaiseAndSetIfChanged(ref minimumAttendance, value);
        }

        public SetValue MaximumAttendance
        {
            get => maximumAttendance;
            set => RaiseAndSetIfChanged(ref maximumAttendance, value);
        }
        
        public SetValue Capacity
        {
            get => capacity;
            set => RaiseAndSetIfChanged(ref capacity, value);
        }

        /// <summary>
        /// The three attendance figures are int values on the club itself, while capacity sits on
        /// the stadium of the club's first team. The capacity predicate tests NumberOfTeams before
        /// it indexes Teams[0] and relies on &amp;&amp; stopping early. A club with 0 teams yields
        /// false without touching Teams, and a club whose first team has no Stadium also yields
        /// false. The getter and setter both dereference Teams[0].Stadium.
        /// </summary>
        public IEnumerable<Club> Apply(IEnumerable<Club> items) => 
            items
            .ChangeValue(AverageAttendance, (Club p) => p.AverageAttendance, (Club p, int value) => p.AverageAttendance = value)
            .ChangeValue(MinimumAttendance, (Club p) => p.MinimumAttendance, (Club p, int value) => p.MinimumAttendance = value)
            .ChangeValue(MaximumAttendance, (Club p) => p.MaximumAttendance, (Club p, int value) => p.MaximumAttendance = value)
            .ChangeValue(
                Capacity, 
                p => p.NumberOfTeams > 0 && p.Teams[0].Stadium != null, 
                p => p.Teams[0].Stadium.Capacity,
                (p, value) => p.Teams[0].Stadium.Capacity = value);

        /// <summary>
        /// Every change goes back to a new SetValue whose mode is Nothing, from 0 to 200000, above
        /// any crowd, so the panel changes no club.
        /// </summary>
        public void ResetFilters()
        {
            AverageAttendance = new SetValue { Minimum = 0, Maximum = 200000 };
            MinimumAttendance = new SetValue { Minimum = 0, Maximum = 200000 };
            MaximumAttendance = new SetValue { Minimum = 0, Maximum = 200000 };
            Capacity = new SetValue { Minimum = 0, Maximum = 200000 };
        }
    }
}
