/*
 * Holds fourteen coaching attributes of a staff member as bindable sbyte values, with two commands
 * that step all of them up or down by one at once. Single edits go through each property's
 * RaiseAndSetIfChanged. The commands and SetAllAttributesToValue instead go through SetValues,
 * which changes every backing field with ValueStepper.MoveTowards and then refreshes the view with
 * one notification. The upper bound is worked out again from AppPaths.Current.AttributesMultiplier
 * on every bulk change.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class CoachingAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// Backing fields: the property setters write them one at a time, and SetValues writes all
        /// of them together.
        /// </summary>
        private sbyte attacking;
        private sbyte defending;
        private sbyte fitness;
        private sbyte gkDistribution;
        private sbyte gkHandling;
        private sbyte gkShotStopping;
        private sbyte mental;
        private sbyte player;
        private sbyte tactical;
        private sbyte technical;
        private sbyte manManagement;
        private sbyte workWithYoungsters;
        private sbyte dirtinessAllowance;
        private sbyte versatility;
        #endregion
        #region Constructor
        public CoachingAttributesViewModel()
        {
            // Both commands are created once, when the view model is built, and each one calls one
            // of the private handlers below.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }
        #endregion

        #region Public getters & setters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte Attacking { get => attacking; set => RaiseAndSetIfChanged(ref attacking, value); }
        public sbyte Defending { get => defending; set => RaiseAndSetIfChanged(ref defending, value); }
        public sbyte Fitness { get => fitness; set => RaiseAndSetIfChanged(ref fitness, value); }
        public sbyte GKDistribution { get => gkDistribution; set => RaiseAndSetIfChanged(ref gkDistribution, value); }
        public sbyte GKHandling { get => gkHandling; set => RaiseAndSetIfChanged(ref gkHandling, value); }
        public sbyte GKShotStopping { get => gkShotStopping; set => RaiseAndSetIfChanged(ref gkShotStopping, value); }
        public sbyte Mental { get => mental; set => RaiseAndSetIfChanged(ref mental, value); }
        public sbyte Player { get => player; set => RaiseAndSetIfChanged(ref player, value); }
        public sbyte Tactical { get => tactical; set => RaiseAndSetIfChanged(ref tactical, value); }
        public sbyte Technical { get => technical; set => RaiseAndSetIfChanged(ref technical, value); }
        public sbyte ManManagement { get => manManagement; set => RaiseAndSetIfChanged(ref manManagement, value); }
        public sbyte WorkWithYoungsters { get => workWithYoungsters; set => RaiseAndSetIfChanged(ref workWithYoungsters, value); }
        public sbyte DirtinessAllowance { get => dirtinessAllowance; set => RaiseAndSetIfChanged(ref dirtinessAllowance, value); }
        public sbyte Versatility { get => versatility; set => RaiseAndSetIfChanged(ref versatility, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Calls SetValues with incrementValue left false, so newValue is a target rather than a
        /// step. For example, SetAllAttributesToValue(10) asks for all fourteen fields to become
        /// 10, followed by a single refresh.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Bound to IncreaseAttributesCommand: a step of +1 for every field, so a field at 12 asks
        /// to move to 13.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// Bound to DecreaseAttributesCommand: the constant -1 fits in sbyte, and a field at 12
        /// asks to move to 11.
        /// </summary>
        private void DecreaseAttributes()
        {
            SetValues(-1, true);
        }

        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            // Read on every call, so a changed multiplier applies from the next click. A
            // multiplier of 5 gives 100 / 5 = 20, and a multiplier of 1 gives 100.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            // The field is passed by ref so MoveTowards can change it in place. This skips the
            // property setter and its per-property notification, which is why the refresh after
            // the last field is needed.
            ValueStepper.MoveTowards(ref attacking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref defending, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref fitness, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref gkDistribution, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref gkHandling, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref gkShotStopping, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref mental, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref player, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref tactical, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref technical, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref manManagement, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref workWithYoungsters, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref dirtinessAllowance, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref versatility, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
