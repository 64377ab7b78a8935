using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class ScoutingAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// These three sbyte attributes each hold -128 to 127.
        /// </summary>
        private sbyte judgingPlayerData;
        private sbyte judgingTeamData;
        private sbyte presentingData;
        #endregion

        /// <summary>
        /// The commands are built once in the constructor and cannot be replaced later because
        /// their setters are private.
        /// </summary>
        public ScoutingAttributesViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte JudgingPlayerData { get => judgingPlayerData; set => RaiseAndSetIfChanged(ref judgingPlayerData, value); }
        public sbyte JudgingTeamData { get => judgingTeamData; set => RaiseAndSetIfChanged(ref judgingTeamData, value); }
        public sbyte PresentingData { get => presentingData; set => RaiseAndSetIfChanged(ref presentingData, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Sets all three scouting attributes to one absolute value.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        private void IncreaseAttributes()
        {
            // The true argument turns 1 into a step on current values rather than a target value.
            SetValues(1, true);
        }

        private void DecreaseAttributes()
        {
            // This lowers by the same step that IncreaseAttributes raises.
            SetValues(-1, true);
        }

        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref judgingPlayerData, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref judgingTeamData, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref presentingData, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
