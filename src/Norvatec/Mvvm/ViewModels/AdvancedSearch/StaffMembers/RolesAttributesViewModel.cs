/*
 * Narrows a sequence of staff members by fourteen role ratings, each paired with its own lower and
 * higher bound. Each range is a RangeValues object held in a field and exposed through a notifying
 * property for the view to bind to. Filter runs the ranges one after another against the matching
 * values in a staff member's RolesAttributes. ResetFilters, which the constructor also calls, puts
 * a fresh 0-to-20 range back on every role.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Extensions;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.StaffMembers
{
    internal class RolesAttributesViewModel : ViewModel, IItemFilter<Staff>
    {
        /// <summary>
        /// One range per role, fourteen in all. Each field is read by Filter against the same-named
        /// value in RolesAttributes and is rebuilt by ResetFilters.
        /// </summary>
        private RangeValues assistantManager;
        private RangeValues coach;
        private RangeValues fitnessCoach;
        private RangeValues goalkeepingCoach;
        private RangeValues manager;
        private RangeValues physio;
        private RangeValues scout;
        private RangeValues chairman;
        private RangeValues directorOfFootball;
        private RangeValues headOfYouthDevelopment;
        private RangeValues dataAnalyst;
        private RangeValues sportsScientist;
        private RangeValues loanManager;
        private RangeValues technicalDirector;

        /// <summary>
        /// Calling ResetFilters here means every range already holds 0 to 20 before a view binds to
        /// it or Filter reads it.
        /// </summary>
        public RolesAttributesViewModel()
        {
            this.ResetFilters();
        }

        /// <summary>
        /// Each role property's setter goes through RaiseAndSetIfChanged. So replacing the whole
        /// RangeValues object, as ResetFilters does, passes through the setter, while changing
        /// Lower or Higher inside an existing object does not.
        /// </summary>
        public RangeValues AssistantManager
        {
            get => this.assistantManager;
            set => this.RaiseAndSetIfChanged(ref this.assistantManager, value);
        }

        public RangeValues Coach
        {
            get => this.coach;
            set => this.RaiseAndSetIfChanged(ref this.coach, value);
        }

        public RangeValues FitnessCoach
        {
            get => this.fitnessCoach;
            set => this.RaiseAndSetIfChanged(ref this.fitnessCoach, value);
        }

        public RangeValues GoalkeepingCoach
        {
            get => this.goalkeepingCoach;
            set => this.RaiseAndSetIfChanged(ref this.goalkeepingCoach, value);
        }

        public RangeValues Manager
        {
            get => this.manager;
            set => this.RaiseAndSetIfChanged(ref this.manager, value);
        }

        public RangeValues Physio
        {
            get => this.physio;
            set => this.RaiseAndSetIfChanged(ref this.physio, value);
        }

        public RangeValues Scout
        {
            get => this.scout;
            set => this.RaiseAndSetIfChanged(ref this.scout, value);
        }

        public RangeValues Chairman
        {
            get => this.chairman;
            set => this.RaiseAndSetIfChanged(ref this.chairman, value);
        }

        public RangeValues DirectorOfFootball
        {
            get => this.directorOfFootball;
            set => this.RaiseAndSetIfChanged(ref this.directorOfFootball, value);
        }

        public RangeValues HeadOfYouthDevelopment
        {
            get => this.headOfYouthDevelopment;
            set => this.RaiseAndSetIfChanged(ref this.headOfYouthDevelopment, value);
        }

        public RangeValues DataAnalyst
        {
            get => this.dataAnalyst;
            set => this.RaiseAndSetIfChanged(ref this.dataAnalyst, value);
        }

        public RangeValues SportsScientist
        {
            get => this.sportsScientist;
            set => this.RaiseAndSetIfChanged(ref this.sportsScientist, value);
        }

        public RangeValues LoanManager
        {
            get => this.loanManager;
            set => this.RaiseAndSetIfChanged(ref this.loanManager, value);
        }

        public RangeValues TechnicalDirector
        {
            get => this.technicalDirector;
            set => this.RaiseAndSetIfChanged(ref this.technicalDirector, value);
        }

        /// <summary>
        /// Each FilterRange call takes the sequence returned by the call before it, so the result
        /// is what is left after all fourteen role steps in this order. Every step pairs one range
        /// with a selector for the same-named value in RolesAttributes, and the last argument is
        /// false in each of them.
        /// </summary>
        public IEnumerable<Staff> Filter(IEnumerable<Staff> items)
        {
            // A role only takes part in filtering if it has a line here. A new role needs a field,
            // a property, a line in this chain and a line in ResetFilters.
            items = items.FilterRange(AssistantManager, p => p.RolesAttributes.AssistantManager, false);
            items = items.FilterRange(Coach, p => p.RolesAttributes.Coach, false);
            items = items.FilterRange(FitnessCoach, p => p.RolesAttributes.FitnessCoach, false);
            items = items.FilterRange(GoalkeepingCoach, p => p.RolesAttributes.GoalkeepingCoach, false);
            items = items.FilterRange(Manager, p => p.RolesAttributes.Manager, false);
            items = items.FilterRange(Physio, p => p.RolesAttributes.Physio, false);
            items = items.FilterRange(Scout, p => p.RolesAttributes.Scout, false);
            items = items.FilterRange(Chairman, p => p.RolesAttributes.Chairman, false);
            items = items.FilterRange(DirectorOfFootball, p => p.RolesAttributes.DirectorOfFootball, false);
            items = items.FilterRange(HeadOfYouthDevelopment, p => p.RolesAttributes.HeadOfYouthDevelopment, false);
            items = items.FilterRange(DataAnalyst, p => p.RolesAttributes.DataAnalyst, false);
            items = items.FilterRange(SportsScientist, p => p.RolesAttributes.SportsScientist, false);
            items = items.FilterRange(LoanManager, p => p.RolesAttributes.LoanManager, false);
            items = items.FilterRange(TechnicalDirector, p => p.RolesAttributes.TechnicalDirector, false);
            return items;
        }

        /// <summary>
        /// Every range goes back to the whole attribute scale, 0 to 20, so the panel keeps every
        /// item until a range is narrowed.
        /// </summary>
        public void ResetFilters()
        {
            // Each role gets its own new object rather than one shared instance, so narrowing one
            // role's range leaves the others untouched.
            AssistantManager = new RangeValues { Lower = 0, Higher = 20 };
            Coach = new RangeValues { Lower = 0, Higher = 20 };
            FitnessCoach = new RangeValues { Lower = 0, Higher = 20 };
            GoalkeepingCoach = new RangeValues { Lower = 0, Higher = 20 };
            Manager = new RangeValues { Lower = 0, Higher = 20 };
            Physio = new RangeValues { Lower = 0, Higher = 20 };
            Scout = new RangeValues { Lower = 0, Higher = 20 };
            Chairman = new RangeValues { Lower = 0, Higher = 20 };
            DirectorOfFootball = new RangeValues { Lower = 0, Higher = 20 };
            HeadOfYouthDevelopment = new RangeValues { Lower = 0, Higher = 20 };
            DataAnalyst = new RangeValues { Lower = 0, Higher = 20 };
            SportsScientist = new RangeValues { Lower = 0, Higher = 20 };
            LoanManager = new RangeValues { Lower = 0, Higher = 20 };
            TechnicalDirector = new RangeValues { Lower = 0, Higher = 20 };
        }
    }
}
