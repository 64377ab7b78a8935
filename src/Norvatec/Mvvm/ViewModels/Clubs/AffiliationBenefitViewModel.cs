/*
 * Wraps one Benefits value for a selectable list, exposing the benefit and an IsSelected flag that
 * raises change notifications when toggled.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    public class AffiliationBenefitViewModel : ViewModel
    {
        private bool isSelected;

        public AffiliationBenefitViewModel(Benefits benefit)
        {
            Benefit = benefit;
            IsSelected = false;
        }

        public Benefits Benefit { get; private set; }
        /// <summary>
        /// Only this flag notifies the view; Benefit has no notification because it is set once in
        /// the constructor.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { this.RaiseAndSetIfChanged(ref isSelected, value); }
        }
    }
}
