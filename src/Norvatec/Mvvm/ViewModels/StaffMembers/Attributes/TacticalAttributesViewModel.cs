/*
 * Holds fourteen tactical preference attributes of a staff member as bindable sbyte values. Each
 * one can be edited alone through its property, or all of them changed together by the increase
 * and decrease commands or by SetAllAttributesToValue. The bulk paths share SetValues, which moves
 * every backing field with ValueStepper.MoveTowards under a bound from the attribute multiplier,
 * then raises one notification that refreshes every binding.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers.Attributes
{
    internal partial class TacticalAttributesViewModel : ViewModel
    {
        #region Private fields
        /// <summary>
        /// Backing fields. SetValues writes them by ref, so changes made there raise nothing until
        /// its closing notification.
        /// </summary>
        private sbyte flamboyancy;
        private sbyte attacking;
        private sbyte depth;
        private sbyte directness;
        private sbyte flexibility;
        private sbyte freeRoles;
        private sbyte marking;
        private sbyte offside;
        private sbyte pressing;
        private sbyte sittingBack;
        private sbyte tempo;
        private sbyte useOfPlaymaker;
        private sbyte useOfSubstitutions;
        private sbyte width;
        #endregion

        public TacticalAttributesViewModel()
        {
            // Both commands are built once here; they differ only in the sign of the step their
            // handlers pass.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        #region Public setters and getters
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        public sbyte Flamboyancy { get => flamboyancy; set => RaiseAndSetIfChanged(ref flamboyancy, value); }
        public sbyte Attacking { get => attacking; set => RaiseAndSetIfChanged(ref attacking, value); }
        public sbyte Depth { get => depth; set => RaiseAndSetIfChanged(ref depth, value); }
        public sbyte Directness { get => directness; set => RaiseAndSetIfChanged(ref directness, value); }
        public sbyte Flexibility { get => flexibility; set => RaiseAndSetIfChanged(ref flexibility, value); }
        public sbyte FreeRoles { get => freeRoles; set => RaiseAndSetIfChanged(ref freeRoles, value); }
        public sbyte Marking { get => marking; set => RaiseAndSetIfChanged(ref marking, value); }
        public sbyte Offside { get => offside; set => RaiseAndSetIfChanged(ref offside, value); }
        public sbyte Pressing { get => pressing; set => RaiseAndSetIfChanged(ref pressing, value); }
        public sbyte SittingBack { get => sittingBack; set => RaiseAndSetIfChanged(ref sittingBack, value); }
        public sbyte Tempo { get => tempo; set => RaiseAndSetIfChanged(ref tempo, value); }
        public sbyte UseOfPlaymaker { get => useOfPlaymaker; set => RaiseAndSetIfChanged(ref useOfPlaymaker, value); }
        public sbyte UseOfSubstitutions { get => useOfSubstitutions; set => RaiseAndSetIfChanged(ref useOfSubstitutions, value); }
        public sbyte Width { get => width; set => RaiseAndSetIfChanged(ref width, value); }
        #endregion

        #region Public methods
        /// <summary>
        /// incrementValue stays false, so newValue is a target: SetAllAttributesToValue(12) asks
        /// all fourteen tactical fields to be 12.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Asks each tactical field to move one step up, for example from 14 to 15.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// Asks each tactical field to move one step down, for example from 14 to 13.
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
            // Recomputed on every call, so the bound follows the multiplier in effect at the
            // moment of the click: 100 / 5 = 20, 100 / 1 = 100.
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            // Working through the fields by ref avoids fourteen separate property-changed events;
            // the single refresh after the list replaces them.
            ValueStepper.MoveTowards(ref flamboyancy, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref attacking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref depth, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref directness, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref flexibility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref freeRoles, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref marking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref offside, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref pressing, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref sittingBack, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref tempo, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref useOfPlaymaker, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref useOfSubstitutions, newValue, incrementValue, maxValue);
            // The last tactical field. Any new attribute must be added here as well, or the bulk
            // commands leave it unchanged.
            ValueStepper.MoveTowards(ref width, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }

        #endregion
    }
}
