/*
 * Bulk-edits the twelve role attributes of staff members: each role has one SetValue property that
 * a view can bind to, and Apply passes it to the ChangeValue extension together with a getter and
 * a setter for the matching field on Staff.RolesAttributes. The constructor runs ResetFilters, so
 * every property holds an instance before Apply can be called. Apply works on the objects it is
 * given and passes the same sequence on, as a link in an IItemFilterChain of Staff.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal partial class RolesAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        #region Methods

        /// <summary>
        /// Makes one ChangeValue call per role property, in the order the properties are declared.
        /// Each call reads and writes only its own attribute through its two lambdas, so reordering
        /// these lines does not change which field each SetValue reaches.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // The getter lets ChangeValue read the current AssistantManager value, and the setter
            // writes the new one back. Pairing a SetValue with another role's lambdas would edit
            // the wrong attribute, so the property name and both lambdas must match on every line.
            items.ChangeValue(AssistantManager, staff => staff.RolesAttributes.AssistantManager, (staff, value) => staff.RolesAttributes.AssistantManager = value);
            items.ChangeValue(Coach, staff => staff.RolesAttributes.Coach, (staff, value) => staff.RolesAttributes.Coach = value);
            items.ChangeValue(FitnessCoach, staff => staff.RolesAttributes.FitnessCoach, (staff, value) => staff.RolesAttributes.FitnessCoach = value);
            items.ChangeValue(GoalkeepingCoach, staff => staff.RolesAttributes.GoalkeepingCoach, (staff, value) => staff.RolesAttributes.GoalkeepingCoach = value);
            items.ChangeValue(Manager, staff => staff.RolesAttributes.Manager, (staff, value) => staff.RolesAttributes.Manager = value);
            items.ChangeValue(Physio, staff => staff.RolesAttributes.Physio, (staff, value) => staff.RolesAttributes.Physio = value);
            items.ChangeValue(Scout, staff => staff.RolesAttributes.Scout, (staff, value) => staff.RolesAttributes.Scout = value);
            items.ChangeValue(Chairman, staff => staff.RolesAttributes.Chairman, (staff, value) => staff.RolesAttributes.Chairman = value);
            items.ChangeValue(DirectorOfFootball, staff => staff.RolesAttributes.DirectorOfFootball, (staff, value) => staff.RolesAttributes.DirectorOfFootball = value);
            items.ChangeValue(HeadOfYouthDevelopment, staff => staff.RolesAttributes.HeadOfYouthDevelopment, (staff, value) => staff.RolesAttributes.HeadOfYouthDevelopment = value);
            items.ChangeValue(DataAnalyst, staff => staff.RolesAttributes.DataAnalyst, (staff, value) => staff.RolesAttributes.DataAnalyst = value);
            items.ChangeValue(SportsScientist, staff => staff.RolesAttributes.SportsScientist, (staff, value) => staff.RolesAttributes.SportsScientist = value);
            // The sequence that came in is returned as it is, not filtered or copied, so the next
            // link in the chain receives the same Staff objects this method just edited.
            return items;
        }

        #endregion Methods

        #region Constructors

        /// <summary>
        /// Calling ResetFilters here means Apply never sees a null SetValue on a freshly built view
        /// model.
        /// </summary>
        public RolesAttributesViewModel() => ResetFilters();

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Backing field for AssistantManager. Every role has a field and property pair like this
        /// one, and each pair is used in Apply and ResetFilters.
        /// </summary>
        private SetValue assistantManager;

        public SetValue AssistantManager
        {
            get => assistantManager;
            // RaiseAndSetIfChanged stores the value and notifies bound views through the ViewModel
            // base. ResetFilters relies on this to swap in fresh instances that the UI then picks
            // up.
            set => this.RaiseAndSetIfChanged(ref assistantManager, value);
        }

        private SetValue coach;

        public SetValue Coach
        {
            get => coach;
            set => this.RaiseAndSetIfChanged(ref coach, value);
        }

        private SetValue fitnessCoach;

        public SetValue FitnessCoach
        {
            get => fitnessCoach;
            set => this.RaiseAndSetIfChanged(ref fitnessCoach, value);
        }

        private SetValue goalkeepingCoach;

        public SetValue GoalkeepingCoach
        {
            get => goalkeepingCoach;
            set => this.RaiseAndSetIfChanged(ref goalkeepingCoach, value);
        }

        private SetValue manager;

        public SetValue Manager
        {
            get => manager;
            set => this.RaiseAndSetIfChanged(ref manager, value);
        }

        private SetValue physio;

        public SetValue Physio
        {
            get => physio;
            set => this.RaiseAndSetIfChanged(ref physio, value);
        }

        private SetValue scout;

        public SetValue Scout
        {
            get => scout;
            set => this.RaiseAndSetIfChanged(ref scout, value);
        }

        private SetValue chairman;

        public SetValue Chairman
        {
            get => chairman;
            set => this.RaiseAndSetIfChanged(ref chairman, value);
        }

        private SetValue directorOfFootball;

        public SetValue DirectorOfFootball
        {
            get => directorOfFootball;
            set => this.RaiseAndSetIfChanged(ref directorOfFootball, value);
        }

        private SetValue headOfYouthDevelopment;

        public SetValue HeadOfYouthDevelopment
        {
            get => headOfYouthDevelopment;
            set => this.RaiseAndSetIfChanged(ref headOfYouthDevelopment, value);
        }

        private SetValue dataAnalyst;

        public SetValue DataAnalyst
        {
            get => dataAnalyst;
            set => this.RaiseAndSetIfChanged(ref dataAnalyst, value);
        }

        private SetValue sportsScientist;

        public SetValue SportsScientist
        {
            get => sportsScientist;
            set => this.RaiseAndSetIfChanged(ref sportsScientist, value);
        }

        #endregion Properties

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // The range is set separately for each role, so narrowing one role means editing only
            // its own line, while the other eleven keep 1 to 20.
            AssistantManager = new SetValue { Minimum = 1, Maximum = 20 };
            Coach = new SetValue { Minimum = 1, Maximum = 20 };
            FitnessCoach = new SetValue { Minimum = 1, Maximum = 20 };
            GoalkeepingCoach = new SetValue { Minimum = 1, Maximum = 20 };
            Manager = new SetValue { Minimum = 1, Maximum = 20 };
            Physio = new SetValue { Minimum = 1, Maximum = 20 };
            Scout = new SetValue { Minimum = 1, Maximum = 20 };
            Chairman = new SetValue { Minimum = 1, Maximum = 20 };
            DirectorOfFootball = new SetValue { Minimum = 1, Maximum = 20 };
            HeadOfYouthDevelopment = new SetValue { Minimum = 1, Maximum = 20 };
            DataAnalyst = new SetValue { Minimum = 1, Maximum = 20 };
            SportsScientist = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
