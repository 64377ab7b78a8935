/*
 * Base for every wizard page: Next and Previous enablement flags that raise change notifications,
 * and a CanProceed check that ActivationViewModel consults before advancing.
 */
namespace Norvatec.Mvvm.ViewModels.Activation
{
    public abstract partial class BaseActivationViewModel : ViewModel
    {
        private bool isPreviousEnabled;
        private bool isNextEnabled;

        public virtual bool IsNextEnabled
        {
            get => isNextEnabled;
            set => this.RaiseAndSetIfChanged(ref isNextEnabled, value);
        }

        public virtual bool IsPreviousEnabled
        {
            get => isPreviousEnabled;
            set => this.RaiseAndSetIfChanged(ref isPreviousEnabled, value);
        }

        /// <summary>
        /// Pages without their own rule always allow advancing.
        /// </summary>
        public virtual bool CanProceed() => true;
    }
}
