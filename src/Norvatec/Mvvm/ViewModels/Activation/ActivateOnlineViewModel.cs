/*
 * Activates a trimmed license key against the licensing service taken from FrameworkHost when the
 * object is built, and exposes the progress, success and error flags the view binds to. Activate
 * resets the previous outcome and locks Next and Previous, then awaits ActivateAsync on a
 * thread-pool task. A valid status shows success and restores navigation. Any other status goes to
 * ActivationFailed, and so does an exception, after it is logged and wrapped into an
 * ActivationErrorResult with status UnknownError.
 */
using System;
using System.Threading.Tasks;
using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivateOnlineViewModel : BaseActivationViewModel
    {
        private string errorMessage;
        private bool showOfflineActivationLink;
        private bool showSuccessMessage;
        private bool inProgress;
        private ILicensingService licenseManager = FrameworkHost.GetHost();

        public bool ShowConnectingToServer => true;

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

        /// <summary>
        /// Starts in the in-progress state with navigation enabled; errorMessage is set through its
        /// field, so no change notification is raised for it here.
        /// </summary>
        public ActivateOnlineViewModel()
        {
            errorMessage = string.Empty;
            InProgress = true;
            ShowOfflineActivationLink = false;
            ShowSuccessMessage = false;
            IsPreviousEnabled = true;
            IsNextEnabled = true;
        }

        public void Activate(string licenseKey)
        {
            ShowSuccessMessage = false;
            ShowOfflineActivationLink = false;
            ErrorMessage = string.Empty;
            InProgress = true;
            IsNextEnabled = false;
            IsPreviousEnabled = false;

            // The task is not awaited: Activate returns at once and every later property change
            // comes from a background thread.
            _ = Task.Run(async () =>
            {
                try
                {
                    // Surrounding spaces are removed before sending, so " ABC-123 " is activated
                    // as "ABC-123".
                    licenseKey = licenseKey.Trim();

                    var result = await licenseManager
                        .ActivateAsync(licenseKey)
                        .ConfigureAwait(false);

                    if (result.Status == LicenseStatusEnum.LicenseValid)
                    {
                        ShowSuccessMessage = true;
                        IsNextEnabled = true;
                        IsPreviousEnabled = true;
                        InProgress = false;
                    }
                    else
                    {
                        // Unlike the success branch, this path does not itself clear InProgress or
                        // re-enable navigation.
                        ActivationFailed(result as ActivationErrorResult);
                    }
                }
                catch (Exception exc)
                {
                    FrameworkLog.GeneralLogger.Error(exc);

                    var errorResult = new ActivationErrorResult
                    {
                        ErrorMessage = exc.Message,
                        Status = LicenseStatusEnum.UnknownError,
                    };

                    ActivationFailed(errorResult);
                }
            });
        }
    }
}
