/*
 * Keeps ten mental attributes of a staff member for editing. Each attribute can be edited alone
 * through its own notifying property, or all of them can be changed together by the increase and
 * decrease commands or by SetAllAttributesToValue. Every bulk path runs through SetValues, which
 * moves each backing field with ValueStepper.MoveTowards against a bound taken from the current
 * attribute multiplier, and then raises a single notification for the whole object.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class MentalAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// Backing fields for the properties below. SetValues reaches them directly by ref, not
        /// through the setters.
        /// </summary>
        private sbyte determination;
        private sbyte judgingCurrentAbility;
        private sbyte judgingPotentialAbility;
        private sbyte judgingStaffAbility;
        private sbyte negotiating;
        private sbyte levelOfDiscipline;
        private sbyte motivating;
        private sbyte tacticalKnowledge;
        private sbyte physio;
        private sbyte medicalSportsScience;
        #endregion

        public MentalAttributesViewModel()
        {
            // Each command is wired to a handler that differs from the other only in the sign of
            // the step it passes.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte Determination { get => determination; set => RaiseAndSetIfChanged(ref determination, value); }
        public sbyte JudgingCurrentAbility { get => judgingCurrentAbility; set => RaiseAndSetIfChanged(ref judgingCurrentAbility, value); }
        public sbyte JudgingPotentialAbility { get => judgingPotentialAbility; set => RaiseAndSetIfChanged(ref judgingPotentialAbility, value); }
        public sbyte JudgingStaffAbility { get => judgingStaffAbility; set => RaiseAndSetIfChanged(ref judgingStaffAbility, value); }
        public sbyte Negotiating { get => negotiating; set => RaiseAndSetIfChanged(ref negotiating, value); }
        public sbyte LevelOfDiscipline { get => levelOfDiscipline; set => RaiseAndSetIfChanged(ref levelOfDiscipline, value); }
        public sbyte Motivating { get => motivating; set => RaiseAndSetIfChanged(ref motivating, value); }
        public sbyte TacticalKnowledge { get => tacticalKnowledge; set => RaiseAndSetIfChanged(ref tacticalKnowledge, value); }
        public sbyte Physio { get => physio; set => RaiseAndSetIfChanged(ref physio, value); }
        public sbyte MedicalSportsScience { get => medicalSportsScience; set => RaiseAndSetIfChanged(ref medicalSportsScience, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Passes incrementValue as false, so every one of the ten fields is given newValue as its
        /// target, not a step.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A step of +1 for all ten fields; with maxValue 20, a field at 19 asks to move to 20.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// A step of -1 for all ten fields; a field at 5 asks to move to 4.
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
            // Computed fresh on each call from AppPaths.Current, so it follows the current display
            // setting; a multiplier of 1 makes it 100.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref determination, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref judgingCurrentAbility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref judgingPotentialAbility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref judgingStaffAbility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref negotiating, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref levelOfDiscipline, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref motivating, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref tacticalKnowledge, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref physio, newValue, incrementValue, maxValue);
            // The last of the ten fields. A new attribute needs a line here as well as a field and
            // a property, or the bulk commands will leave it unchanged.
            ValueStepper.MoveTowards(ref medicalSportsScience, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
