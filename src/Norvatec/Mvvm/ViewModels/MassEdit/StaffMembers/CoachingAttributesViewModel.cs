/*
 * Holds one SetValue for each of fourteen staff coaching attributes and writes them into a
 * sequence of Staff objects when Apply runs as a link in an item filter chain. The constructor and
 * ResetFilters put a fresh SetValue on a 1 to 20 range into every property, so none is null when a
 * view binds to it or Apply reads it. Each property raises a change notification through
 * ReactiveUI, so a bound view follows every assignment. Apply passes each SetValue, with a getter
 * and a setter for the matching CoachingAttributes member, to the ChangeValue extension, then
 * returns the sequence it was given.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers
{
    internal partial class CoachingAttributesViewModel : ViewModel, IItemFilterChain<Staff>
    {
        /// <summary>
        /// The constructor runs ResetFilters so that no property is null before a view binds to it
        /// or Apply passes it to ChangeValue.
        /// </summary>
        public CoachingAttributesViewModel()
        {
            ResetFilters();
        }

        /// <summary>
        /// Backing field for Attacking; it and the thirteen fields below are written only through
        /// their property setters, so every assignment goes through the notification path.
        /// </summary>
        private SetValue attacking;

        public SetValue Attacking
        {
            get { return attacking; }
            // RaiseAndSetIfChanged stores the value and raises PropertyChanged only when the new
            // SetValue differs from the stored one under default equality, so assigning the same
            // instance again sends no notification.
            set { this.RaiseAndSetIfChanged(ref attacking, value); }
        }

        private SetValue defending;

        public SetValue Defending
        {
            get { return defending; }
            set { this.RaiseAndSetIfChanged(ref defending, value); }
        }

        private SetValue fitness;

        public SetValue Fitness
        {
            get { return fitness; }
            set { this.RaiseAndSetIfChanged(ref fitness, value); }
        }

        private SetValue gKDistribution;

        public SetValue GKDistribution
        {
            get { return gKDistribution; }
            set { this.RaiseAndSetIfChanged(ref gKDistribution, value); }
        }

        private SetValue gKHandling;

        public SetValue GKHandling
        {
            get { return gKHandling; }
            set { this.RaiseAndSetIfChanged(ref gKHandling, value); }
        }

        private SetValue gKShotStopping;

        public SetValue GKShotStopping
        {
            get { return gKShotStopping; }
            set { this.RaiseAndSetIfChanged(ref gKShotStopping, value); }
        }

        private SetValue mental;

        public SetValue Mental
        {
            get { return mental; }
            set { this.RaiseAndSetIfChanged(ref mental, value); }
        }

        private SetValue player;

        public SetValue Player
        {
            get { return player; }
            set { this.RaiseAndSetIfChanged(ref player, value); }
        }

        private SetValue tactical;

        public SetValue Tactical
        {
            get { return tactical; }
            set { this.RaiseAndSetIfChanged(ref tactical, value); }
        }

        private SetValue technical;

        public SetValue Technical
        {
            get { return technical; }
            set { this.RaiseAndSetIfChanged(ref technical, value); }
        }

        private SetValue manManagement;

        public SetValue ManManagement
        {
            get { return manManagement; }
            set { this.RaiseAndSetIfChanged(ref manManagement, value); }
        }

        private SetValue workingWithYoungsters;

        public SetValue WorkingWithYoungsters
        {
            get { return workingWithYoungsters; }
            set { this.RaiseAndSetIfChanged(ref workingWithYoungsters, value); }
        }

        /// <summary>
        /// DirtinessAllowance is handled exactly like the coaching attributes around it: the same 1
        /// to 20 range in ResetFilters and the same ChangeValue step in Apply.
        /// </summary>
        private SetValue dirtinessAllowance;

        public SetValue DirtinessAllowance
        {
            get { return dirtinessAllowance; }
            set { this.RaiseAndSetIfChanged(ref dirtinessAllowance, value); }
        }

        private SetValue versatility;

        public SetValue Versatility
        {
            get { return versatility; }
            set { this.RaiseAndSetIfChanged(ref versatility, value); }
        }




        /// <summary>
        /// The value each ChangeValue call returns is not used. Each getter and setter pair must
        /// name the same CoachingAttributes member as the SetValue passed with it, or one
        /// attribute's setting would be read from or written into another.
        /// </summary>
        public IEnumerable<Staff> Apply(IEnumerable<Staff> items)
        {
            // Every call receives the same items reference. If that is a deferred LINQ query, any
            // call that enumerates it runs the query again, so passing a materialised list keeps
            // all fourteen steps working on the same Staff objects.
            items.ChangeValue(Attacking, staff => staff.CoachingAttributes.Attacking,
                (staff, value) => staff.CoachingAttributes.Attacking = value);

            items.ChangeValue(Defending, staff => staff.CoachingAttributes.Defending,
                (staff, value) => staff.CoachingAttributes.Defending = value);

            items.ChangeValue(Fitness, staff => staff.CoachingAttributes.Fitness,
                (staff, value) => staff.CoachingAttributes.Fitness = value);

            items.ChangeValue(GKDistribution, staff => staff.CoachingAttributes.GKDistribution,
                (staff, value) => staff.CoachingAttributes.GKDistribution = value);

            items.ChangeValue(GKHandling, staff => staff.CoachingAttributes.GKHandling,
                (staff, value) => staff.CoachingAttributes.GKHandling = value);

            items.ChangeValue(GKShotStopping, staff => staff.CoachingAttributes.GKShotStopping,
                (staff, value) => staff.CoachingAttributes.GKShotStopping = value);

            items.ChangeValue(Mental, staff => staff.CoachingAttributes.Mental,
                (staff, value) => staff.CoachingAttributes.Mental = value);

            items.ChangeValue(Player, staff => staff.CoachingAttributes.Player,
                (staff, value) => staff.CoachingAttributes.Player = value);

            items.ChangeValue(Tactical, staff => staff.CoachingAttributes.Tactical,
                (staff, value) => staff.CoachingAttributes.Tactical = value);

            items.ChangeValue(Technical, staff => staff.CoachingAttributes.Technical,
                (staff, value) => staff.CoachingAttributes.Technical = value);

            items.ChangeValue(ManManagement, staff => staff.CoachingAttributes.ManManagement,
                (staff, value) => staff.CoachingAttributes.ManManagement = value);

            items.ChangeValue(WorkingWithYoungsters, staff => staff.CoachingAttributes.WorkingWithYoungsters,
                (staff, value) => staff.CoachingAttributes.WorkingWithYoungsters = value);

            items.ChangeValue(DirtinessAllowance, staff => staff.CoachingAttributes.DirtinessAllowance,
                (staff, value) => staff.CoachingAttributes.DirtinessAllowance = value);

            items.ChangeValue(Versatility, staff => staff.CoachingAttributes.Versatility,
                (staff, value) => staff.CoachingAttributes.Versatility = value);

            // The same sequence reference is returned, so the next link in the chain sees the
            // Staff objects as this method left them.
            return items;
        }

        /// <summary>
        /// Every change goes back to a new SetValue on the attribute scale, 1 to 20, whose mode is
        /// Nothing, so the panel changes no value until one is set.
        /// </summary>
        public void ResetFilters()
        {
            // Each attribute gets its own new instance rather than one shared SetValue, so editing
            // one does not alter the others. Assigning through the property also raises a
            // notification, so a bound view picks up the reset.
            Attacking = new SetValue { Minimum = 1, Maximum = 20 };
            Defending = new SetValue { Minimum = 1, Maximum = 20 };
            Fitness = new SetValue { Minimum = 1, Maximum = 20 };
            GKDistribution = new SetValue { Minimum = 1, Maximum = 20 };
            GKHandling = new SetValue { Minimum = 1, Maximum = 20 };
            GKShotStopping = new SetValue { Minimum = 1, Maximum = 20 };
            Mental = new SetValue { Minimum = 1, Maximum = 20 };
            Player = new SetValue { Minimum = 1, Maximum = 20 };
            Tactical = new SetValue { Minimum = 1, Maximum = 20 };
            Technical = new SetValue { Minimum = 1, Maximum = 20 };
            ManManagement = new SetValue { Minimum = 1, Maximum = 20 };
            WorkingWithYoungsters = new SetValue { Minimum = 1, Maximum = 20 };
            DirtinessAllowance = new SetValue { Minimum = 1, Maximum = 20 };
            Versatility = new SetValue { Minimum = 1, Maximum = 20 };
        }
    }
}
