using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivateOnlineViewModel
    {
        /// <summary>
        /// Shows why the activation failed and gives navigation back. When the licence server
        /// could not be reached, the user is pointed at the offline activation.
        /// </summary>
        private void ActivationFailed(ActivationResult result)
        {
            ErrorMessage = DescribeFailure(result);
            ShowSuccessMessage = false;
            ShowOfflineActivationLink = result?.Status == LicenseStatusEnum.UnknownError;
            InProgress = false;
            IsNextEnabled = true;
            IsPreviousEnabled = true;
        }
    }
}
