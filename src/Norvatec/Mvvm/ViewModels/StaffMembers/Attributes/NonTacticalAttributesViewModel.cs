using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class NonTacticalAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// These four sbyte attributes each range from -128 to 127.
        /// </summary>
        private sbyte buyingPlayers;
        private sbyte hardnessOfTraining;
        private sbyte mindGames;
        private sbyte squadRotation;
        #endregion

        /// <summary>
        /// The commands are created once and have private setters, so later code cannot replace
        /// them.
        /// </summary>
        public NonTacticalAttributesViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte BuyingPlayers { get => buyingPlayers; set => RaiseAndSetIfChanged(ref buyingPlayers, value); }
        public sbyte HardnessOfTraining { get => hardnessOfTraining; set => RaiseAndSetIfChanged(ref hardnessOfTraining, value); }
        public sbyte MindGames { get => mindGames; set => RaiseAndSetIfChanged(ref mindGames, value); }
        public sbyte SquadRotation { get => squadRotation; set => RaiseAndSetIfChanged(ref squadRotation, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Sets all four attributes to the given absolute value through the single-argument
        /// SetValues call.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        private void IncreaseAttributes()
        {
            // The step of 1 with true raises each current value. It does not assign 1.
            SetValues(1, true);
        }

        private void DecreaseAttributes()
        {
            // This is the negative step counterpart of IncreaseAttributes.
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
            ValueStepper.MoveTowards(ref buyingPlayers, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref hardnessOfTraining, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref mindGames, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref squadRotation, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
