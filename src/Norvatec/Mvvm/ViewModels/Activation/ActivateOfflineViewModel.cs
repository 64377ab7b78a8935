/*
 * Runs an activation from a license file and exposes the progress, success and error flags that
 * the view binds to. ActivateFromFile clears the previous outcome and locks navigation, then hands
 * the file to a new ActivationManager on a thread-pool task. When that call returns, navigation is
 * unlocked and either the success flag is set or the result goes to ActivationFailed.
 */
using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivateOfflineViewModel : BaseActivationViewModel
    {
        private ILicensingService licenseManager;
        private string errorMessage;
        private bool showOfflineActivationLink;
        private bool showSuccessMessage;
        private bool inProgress;

        /// <summary>
        /// Fixed at false here, while the online counterpart returns true.
        /// </summary>
        public bool ShowConnectingToServer => false;

        public string ErrorMessage
        {
            get => errorMessage;
            set => this.RaiseAndSetIfChanged(ref errorMessage, value);
        }

        public bool ShowOfflineActivationLink
        {
            get => showOfflineActivationLink;
            set => this.RaiseAndSetIfChanged(ref showOfflineActivationLink, value);
        }

        public bool ShowSuccessMessage
        {
            get => showSuccessMessage;
            set => this.RaiseAndSetIfChanged(ref showSuccessMessage, value);
        }

        public bool InProgress
        {
            get => inProgress;
            set => this.RaiseAndSetIfChanged(ref inProgress, value);
        }

        public void ActivateFromFile(string filePath)
        {
            ShowSuccessMessage = false;
            ShowOfflineActivationLink = false;
            ErrorMessage = string.Empty;
            InProgress = true;
            IsNextEnabled = false;
            IsPreviousEnabled = false;

            // The task is not awaited, so ActivateFromFile returns at once and the property
            // changes below are raised from a background thread.
            _ = System.Threading.Tasks.Task.Run(() =>
            {
                var activationManager = new ActivationManager();
                var activationResult = activationManager.ActivateFromFile(filePath);

                // Navigation is re-enabled on every outcome, before the status is checked.
                InProgress = false;
                IsNextEnabled = true;
                IsPreviousEnabled = true;

                if (activationResult.Status == LicenseStatusEnum.LicenseValid)
                {
                    ShowSuccessMessage = true;
                }
                else
                {
                    ActivationFailed(activationResult as ActivationResultBase);
                }
            });
        }
    }
}
