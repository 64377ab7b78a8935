using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivateOfflineViewModel
    {
        /// <summary>
        /// Shows why the licence file was refused; navigation is already back on.
        /// </summary>
        private void ActivationFailed(ActivationResult result)
        {
            ErrorMessage = DescribeFailure(result);
            ShowSuccessMessage = false;
            ShowOfflineActivationLink = false;
        }
    }
}
