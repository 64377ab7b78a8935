/*
 * Keeps fourteen role suitability attributes of a staff member as bindable sbyte values. The
 * increase and decrease commands, and SetAllAttributesToValue, all go through SetValues. SetValues
 * moves every backing field with ValueStepper.MoveTowards against a top value derived from
 * AppPaths.Current.AttributesMultiplier, then refreshes every binding with one notification.
 * Editing a single role goes instead through that role's property and RaiseAndSetIfChanged.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class RolesAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// Fourteen backing fields, each one both behind a property and listed in SetValues.
        /// </summary>
        private sbyte assistantManager;
        private sbyte coach;
        private sbyte fitnessCoach;
        private sbyte manager;
        private sbyte physio;
        private sbyte scout;
        private sbyte gkcoach;
        private sbyte directorOfFootball;
        private sbyte headYouthDevelop;
        private sbyte chairman;
        private sbyte dataAnalyst;
        private sbyte sportsScientist;
        private sbyte loanManager;
        private sbyte technicalDirector;
        #endregion

        public RolesAttributesViewModel()
        {
            // Commands are created here and kept for the life of the view model; each forwards to
            // a private handler with a fixed step.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        /// <summary>
        /// Increase and decrease commands meant for binding; both act on every role at once, never
        /// on one alone.
        /// </summary>
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        public sbyte AssistantManager { get => assistantManager; set => RaiseAndSetIfChanged(ref assistantManager, value); }
        public sbyte Coach { get => coach; set => RaiseAndSetIfChanged(ref coach, value); }
        public sbyte FitnessCoach { get => fitnessCoach; set => RaiseAndSetIfChanged(ref fitnessCoach, value); }
        public sbyte Manager { get => manager; set => RaiseAndSetIfChanged(ref manager, value); }
        public sbyte Physio { get => physio; set => RaiseAndSetIfChanged(ref physio, value); }
        public sbyte Scout { get => scout; set => RaiseAndSetIfChanged(ref scout, value); }
        public sbyte GKCoach { get => gkcoach; set => RaiseAndSetIfChanged(ref gkcoach, value); }
        public sbyte DirectorOfFootball { get => directorOfFootball; set => RaiseAndSetIfChanged(ref directorOfFootball, value); }
        public sbyte HeadYouthDevelop { get => headYouthDevelop; set => RaiseAndSetIfChanged(ref headYouthDevelop, value); }
        public sbyte Chairman { get => chairman; set => RaiseAndSetIfChanged(ref chairman, value); }
        public sbyte DataAnalyst { get => dataAnalyst; set => RaiseAndSetIfChanged(ref dataAnalyst, value); }
        public sbyte SportsScientist { get => sportsScientist; set => RaiseAndSetIfChanged(ref sportsScientist, value); }
        public sbyte LoanManager { get => loanManager; set => RaiseAndSetIfChanged(ref loanManager, value); }
        public sbyte TechnicalDirector { get => technicalDirector; set => RaiseAndSetIfChanged(ref technicalDirector, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Target mode of SetValues: with incrementValue false, SetAllAttributesToValue(1) asks all
        /// fourteen roles to be 1.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A step of +1: with maxValue 20, a role at 8 asks to move to 9.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// A step of -1: a role at 8 asks to move to 7.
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
            // Read from AppPaths.Current on each call; a multiplier of 5 gives a top of 20, and a
            // multiplier of 1 gives 100.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            // Each field goes by ref so it can be changed in place; the property setters, and the
            // notifications they raise, are not used here.
            ValueStepper.MoveTowards(ref assistantManager, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref coach, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref fitnessCoach, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref manager, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref physio, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref scout, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref gkcoach, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref directorOfFootball, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref headYouthDevelop, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref chairman, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref dataAnalyst, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref sportsScientist, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref loanManager, newValue, incrementValue, maxValue);
            // The last role. A role added to the class must also be listed here, or the bulk
            // commands skip it.
            ValueStepper.MoveTowards(ref technicalDirector, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
