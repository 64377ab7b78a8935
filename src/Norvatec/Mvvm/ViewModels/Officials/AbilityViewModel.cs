/*
 * Edits an official's CA and PA values. LoadView copies them from the Official into the ca and pa
 * fields. The commands and SetAllAttributesToValue then change both fields together through
 * AttributeHelper, and SaveViewChanges writes them back. AbilityDifference is worked out as PA
 * minus CA and is announced again whenever either value changes. Edits stay in the view model
 * until SaveViewChanges is called.
 */
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Officials
{
    internal class AbilityViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// May be null; LoadView and SaveViewChanges then leave the fields and the official
        /// untouched.
        /// </summary>
        private readonly Official currentOfficial;

        public AbilityViewModel(Official official) : base(false)
        {
            currentOfficial = official;

            IncreaseAttributesCommand = new DelegateCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new DelegateCommand(DecreaseAttributes, true);
        }

        public ICommand IncreaseAttributesCommand
        {
            get;
            private set;
        }

        public ICommand DecreaseAttributesCommand
        {
            get;
            private set;
        }

        private int ca;
        public int CA
        {
            get { return ca; }
            set 
            { 
                this.RaiseAndSetIfChanged(ref ca, value); 
                // AbilityDifference has no backing field, so each setter must raise its change
                // notice separately.
                RaisePropertyChanged(nameof(AbilityDifference));
            }
        }
        private int pa;
        public int PA
        {
            get { return pa; }
            set 
            { 
                this.RaiseAndSetIfChanged(ref pa, value); 
                RaisePropertyChanged(nameof(AbilityDifference));
            }
        }

        public string AbilityDifference
        {
            get 
            { 
                // For PA 150 and CA 120 this yields "(30)"; a PA below CA gives a negative number
                // such as "(-10)".
                return $"({PA - CA})";
            }
        }

        public void LoadView()
        {
            if (currentOfficial != null)
            {
                CA = currentOfficial.CA;
                PA = currentOfficial.PA;
                RaisePropertyChanged(nameof(AbilityDifference));
            }
        }

        public string SaveViewChanges()
        {
            if (currentOfficial != null)
            {
                currentOfficial.CA = CA;
                currentOfficial.PA = PA;
            }

            // Always returns an empty string; no message is produced.
            return string.Empty;
        }

        public void SetAllAttributesToValue(sbyte newValue)
        {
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

        private void SetValues(sbyte newValue, bool incrementValue)
        {
            // The helper writes the fields by reference and skips the CA and PA setters.
            AttributeHelper.SetAttributeNewValue(ref ca, newValue, incrementValue, 200, 1);
            RaisePropertyChanged(nameof(AbilityDifference));
            AttributeHelper.SetAttributeNewValue(ref pa, newValue, incrementValue, 200, 1);
            // Passing null tells bindings that every property changed, which covers CA and PA
            // since their setters were not used.
            RaisePropertyChanged(null);
        }
    }
}
