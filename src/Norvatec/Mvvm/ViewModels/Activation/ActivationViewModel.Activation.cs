using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivationViewModel
    {
        /// <summary>
        /// One view model per step; the wizard starts at the choice of route, online activation
        /// chosen. The dialog service sets CancelCommand and GetLicenseCommand.
        /// </summary>
        public ActivationViewModel()
        {
            selectActivationTypeViewModel = new SelectActivationTypeViewModel
            {
                IsOnlineActivation = true,
                IsNextEnabled = true,
                IsPreviousEnabled = false,
            };
            licenseKeyViewModel = new LicenseKeyViewModel();
            activateOnlineViewModel = new ActivateOnlineViewModel();
            activateOfflineViewModel = new ActivateOfflineViewModel();
            offlineGenerateTokenViewModel = new OfflineGenerateTokenViewModel();
            selectActivationFileViewModel = new SelectActivationFileViewModel();
            selectActivationFileViewModel.BrowseLicenseFileCommand = new RelayCommand(BrowseLicenseFile, true);

            currentActivationStep = ActivationSteps.SelectActivationMode;
            NextStepCommand = new RelayCommand(NextStep, true);
            PreviousStepCommand = new RelayCommand(PreviousStep, true);
        }

        private void BrowseLicenseFile()
        {
            CacheHolder.Cache.ShowOpenFileDialog(
                LanguageText.GetNameOrDefault("SelectLicenseFile", "Select the licence file"),
                string.Empty,
                "*",
                files => selectActivationFileViewModel.LicenseFilePath = files.FirstOrDefault());
        }
    }
}
