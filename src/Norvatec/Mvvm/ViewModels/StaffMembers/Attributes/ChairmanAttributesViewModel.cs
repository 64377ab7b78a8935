/*
 * Holds four chairman attributes as signed bytes for binding, and changes them only as a group.
 * The increase and decrease commands step every attribute by +1 or -1, and SetAllAttributesToValue
 * gives them all one value. Each of these routes goes through SetValues. SetValues passes each
 * backing field by reference to ValueStepper.MoveTowards with a ceiling taken from
 * AppPaths.Current.AttributesMultiplier, then sends one change notification for the whole object.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class ChairmanAttributesViewModel : ViewModel
    {
        #region Commands
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        #endregion
        
        #region Bindable Properties

        public sbyte Business
        {
            get => business;
            set => RaiseAndSetIfChanged(ref business, value);
        }
        
        public sbyte Interference
        {
            get => interference;
            set => RaiseAndSetIfChanged(ref interference, value);
        }
    
        public sbyte Patience
        {
            get => patience;
            set => RaiseAndSetIfChanged(ref patience, value);
        }
        
        public sbyte Resources
        {
            get => resources;
            set => RaiseAndSetIfChanged(ref resources, value);
        }
        
        #endregion
        
        #region Constructor
        public ChairmanAttributesViewModel()
        {
            // Both commands call SetValues, so a click always changes all four attributes
            // together.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }
        #endregion
        
        #region Methods
        public void SetAllAttributesToValue(sbyte newValue)
        {
            // An absolute value, unlike the commands, which pass a step of 1 or -1.
            SetValues(newValue, false);
        }
        
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }
        
        private void DecreaseAttributes()
        {
            SetValues(-1, true);
        }

        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue)
        {
            // Integer division gives the ceiling: a multiplier of 5 gives 100 / 5 = 20, and a
            // multiplier of 1 gives 100.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            // MoveTowards works on the field through ref, so the Business setter and its
            // notification are skipped here.
            ValueStepper.MoveTowards(ref business, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref interference, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref patience, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref resources, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
        #endregion

        /// <summary>
        /// SetValues writes these fields directly, so a change made there does not go through the
        /// property setters.
        /// </summary>
        private sbyte business;
        private sbyte interference;
        private sbyte patience;
        private sbyte resources;
    }
}
