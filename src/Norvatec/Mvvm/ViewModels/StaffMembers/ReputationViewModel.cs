/*
 * Edits a staff member's home, current and world reputation. LoadView copies the three values from
 * the Staff, and SaveViewChanges copies them back and returns an empty message. The commands and
 * SetAllAttributesToValue change all three values at once through SetValues. SetValues moves each
 * field with ValueStepper.MoveTowards within 1 to 10000 and sends one notification afterwards.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal partial class ReputationViewModel : ViewModel, IGenericView, ISavableView
    {
        public ICommand IncreaseAttributesCommand { get; private set; }

        public ICommand DecreaseAttributesCommand { get; private set; }

        public short Home
        {
            get => homeReputation;
            set => RaiseAndSetIfChanged(ref homeReputation, value);
        }

        public short Current
        {
            get => currentReputation;
            set => RaiseAndSetIfChanged(ref currentReputation, value);
        }

        public short World
        {
            get => worldReputation;
            set => RaiseAndSetIfChanged(ref worldReputation, value);
        }

        public ReputationViewModel(Staff staff)
        {
            // May be null; LoadView and SaveViewChanges both check for that before touching it.
            currentStaff = staff;

            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }

        public void SetAllAttributesToValue(short newValue)
        {
            // An absolute value for all three reputations, not a step.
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

        public void LoadView()
        {
            // With no staff member the view keeps its values, and saving writes nothing.
            if (currentStaff == null)
                return;

            // Assigned through the properties, so each bound value is notified as it loads.
            Home = currentStaff.HomeReputation;
            Current = currentStaff.CurrentReputation;
            World = currentStaff.WorldReputation;
        }

        public string SaveViewChanges()
        {
            if (currentStaff != null)
            {
                currentStaff.HomeReputation = Home;
                currentStaff.CurrentReputation = Current;
                currentStaff.WorldReputation = World;
            }

            // The message is empty whether or not a staff member was written.
            return string.Empty;
        }

        /// <summary>
        /// Reputations run from 1 to 10000; a step of 1 moves each by 100, as ValueStepper scales
        /// steps on ranges above 1000. The fields are written directly, so the change of every
        /// bound property is raised at once.
        /// </summary>
        private void SetValues(short newValue, bool incrementValue)
        {
            ValueStepper.MoveTowards(ref homeReputation, newValue, incrementValue, 10000, 1);
            ValueStepper.MoveTowards(ref currentReputation, newValue, incrementValue, 10000, 1);
            ValueStepper.MoveTowards(ref worldReputation, newValue, incrementValue, 10000, 1);
            RaisePropertyChanged(null);
        }

        private readonly Staff currentStaff;
        
        /// <summary>
        /// SetValues changes these fields by reference, so the property setters are skipped there.
        /// </summary>
        private short worldReputation;
        private short homeReputation;
        private short currentReputation;
    }
}
