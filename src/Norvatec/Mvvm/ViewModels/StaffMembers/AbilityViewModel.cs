/*
 * Holds a staff member's CA and PA for an editing view. LoadView copies both from the Staff object
 * into the properties, and SaveViewChanges writes them back. Between those calls, the increase and
 * decrease commands and SetAllAttributesToValue change both values together through SetValues.
 * Until LoadView runs, both fields stay at 0.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    partial class AbilityViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Staff currentStaff;

        private int ca;

        private int pa;

        public AbilityViewModel(Staff staff)
        {
            currentStaff = staff;
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
            return;
        }

        public ICommand IncreaseAttributesCommand { get; private set; }

        public ICommand DecreaseAttributesCommand { get; private set; }

        public int CA
        {
            get => ca;
            set
            {
                RaiseAndSetIfChanged(ref ca, value);
                // AbilityDifference is computed from both fields and has no setter, so each setter
                // raises its change explicitly; without this the bound difference text would go
                // stale.
                RaisePropertyChanged(nameof(AbilityDifference));
                return;
            }
        }

        public int PA
        {
            get => pa;
            set
            {
                RaiseAndSetIfChanged(ref pa, value);
                RaisePropertyChanged(nameof(AbilityDifference));
                return;
            }
        }

        public string AbilityDifference
        {
            // Shows PA minus CA in brackets, for example PA 150 and CA 120 give "(30)", while CA
            // 130 and PA 120 give "(-10)".
            get => $"({pa - ca})";
        }

        public void LoadView()
        {
            // With no staff member the view keeps its values, and saving writes nothing.
            if (currentStaff != null)
            {
                CA = currentStaff.CA;
                PA = currentStaff.PA;
            }
        }

        public string SaveViewChanges()
        {
            if (currentStaff != null)
            {
                currentStaff.CA = CA;
                currentStaff.PA = PA;
            }
            // The result is an empty string in every case, whether or not a staff member was
            // given.
            return string.Empty;
        }

        public void SetAllAttributesToValue(sbyte newValue)
        {
            // Passes incrementValue false, while the Increase and Decrease commands pass 1 or -1
            // with it true.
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
        /// Writes the backing fields directly, within 1 and 200, so the change of every bound
        /// property is raised at once.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue)
        {
            ValueStepper.MoveTowards(ref ca, newValue, incrementValue, 200, 1);
            ValueStepper.MoveTowards(ref pa, newValue, incrementValue, 200, 1);
            RaisePropertyChanged(null);
        }
    }
}
