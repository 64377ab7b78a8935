/*
 * Holds eight personality attributes as bindable sbyte properties. Two commands and
 * SetAllAttributesToValue change all eight at once through SetValues. SetValues moves each backing
 * field with ValueStepper.MoveTowards under a bound taken from the attribute multiplier, then
 * sends one unnamed property-changed notification so every binding rereads its value.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class PersonalityAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// Backing fields; bulk changes write these directly, while single edits go through the
        /// properties.
        /// </summary>
        private sbyte adaptability;
        private sbyte ambition;
        private sbyte loyalty;
        private sbyte pressure;
        private sbyte professional;
        private sbyte sportsmanship;
        private sbyte temperament;
        private sbyte controversy;
        #endregion

        public PersonalityAttributesViewModel()
        {
            // The commands exist from construction on, so bindings made right after creation
            // already have something to call.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte Adaptability { get => adaptability; set => RaiseAndSetIfChanged(ref adaptability, value); }
        public sbyte Ambition { get => ambition; set => RaiseAndSetIfChanged(ref ambition, value); }
        public sbyte Loyalty { get => loyalty; set => RaiseAndSetIfChanged(ref loyalty, value); }
        public sbyte Pressure { get => pressure; set => RaiseAndSetIfChanged(ref pressure, value); }
        public sbyte Professional { get => professional; set => RaiseAndSetIfChanged(ref professional, value); }
        public sbyte Sportsmanship { get => sportsmanship; set => RaiseAndSetIfChanged(ref sportsmanship, value); }
        public sbyte Temperament { get => temperament; set => RaiseAndSetIfChanged(ref temperament, value); }
        public sbyte Controversy { get => controversy; set => RaiseAndSetIfChanged(ref controversy, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// Uses SetValues in target mode: SetAllAttributesToValue(15) asks all eight fields to
        /// become 15.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Bound to IncreaseAttributesCommand; it asks each of the eight fields to move one step
        /// up.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// Bound to DecreaseAttributesCommand; it asks each of the eight fields to move one step
        /// down.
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
            // The bound is recomputed here on every bulk change, so a new multiplier takes effect
            // at once; 100 / 5 = 20.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref adaptability, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref ambition, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref loyalty, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref pressure, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref professional, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref sportsmanship, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref temperament, newValue, incrementValue, maxValue);
            // Passing by ref lets MoveTowards write the field without calling the setter, so the
            // single refresh that follows is the only notification raised.
            ValueStepper.MoveTowards(ref controversy, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
