/*
 * Holds the license key typed by the user and marks it invalid while it is null or has five
 * characters or fewer.
 */
namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal class LicenseKeyViewModel : BaseActivationViewModel
    {
        private string licenseKey;
        private bool showErrorMessage;

        public LicenseKeyViewModel()
        {
            IsNextEnabled = true;
            IsPreviousEnabled = true;
        }

        public string LicenseKey
        {
            get => licenseKey;
            set
            {
                this.RaiseAndSetIfChanged(ref licenseKey, value);
                // Validity is recomputed on every change, so the error shows as soon as the key is
                // cut to five characters and hides again at six.
                ShowErrorMessage = !CanProceed();
            }
        }

        public bool ShowErrorMessage
        {
            get => showErrorMessage;
            set => this.RaiseAndSetIfChanged(ref showErrorMessage, value);
        }

        public override bool CanProceed() => !string.IsNullOrEmpty(licenseKey) && licenseKey.Length > 5;
    }
}
