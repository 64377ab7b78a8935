/*
 * Drives the activation wizard as a state machine over ActivationSteps, holding one child view
 * model per page and exposing the page for the current step as CurrentStep. The mode chosen on the
 * selection page decides the route. File activation goes to file selection and then activation
 * from that file, online activation goes through the license key page to online activation, and
 * offline activation goes through the license key page to token generation. NextStep and
 * PreviousStep change currentActivationStep and start the child's work, and the view learns of
 * each change through the CurrentStep notification raised at their end.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal partial class ActivationViewModel : ViewModel
    {
        private SelectActivationTypeViewModel selectActivationTypeViewModel;
        private LicenseKeyViewModel licenseKeyViewModel;
        private ActivateOnlineViewModel activateOnlineViewModel;
        private ActivateOfflineViewModel activateOfflineViewModel;
        private OfflineGenerateTokenViewModel offlineGenerateTokenViewModel;
        private SelectActivationFileViewModel selectActivationFileViewModel;
        private ActivationSteps currentActivationStep;

        public ICommand NextStepCommand { get; protected set; }
        public ICommand PreviousStepCommand { get; protected set; }
        public ICommand CancelCommand { get; set; }
        public ICommand GetLicenseCommand { get; set; }

        /// <summary>
        /// Computed from currentActivationStep and, for Activating, from ActivationMode, so the
        /// Activating page is the offline view model in both file and offline modes. Any step not
        /// listed, including SelectActivationMode, falls to the mode selection page.
        /// </summary>
        public BaseActivationViewModel CurrentStep
        {
            get
            {
                switch (currentActivationStep)
                {
                    case ActivationSteps.IntroduceLicense:
                        return licenseKeyViewModel;

                    case ActivationSteps.GeneratingOfflineToken:
                        return offlineGenerateTokenViewModel;

                    case ActivationSteps.SelectActivationFile:
                        return selectActivationFileViewModel;

                    case ActivationSteps.Activating:
                        return ActivationMode == ActivationMode.OnlineActivation
                            ? activateOnlineViewModel
                            : (BaseActivationViewModel)activateOfflineViewModel;

                    default:
                        return selectActivationTypeViewModel;
                }
            }
        }

        public SelectActivationFileViewModel SelectActivationFile => selectActivationFileViewModel;

        /// <summary>
        /// File is checked before online, so if both flags are set the result is FileActivation;
        /// with neither set it is OfflineActivation.
        /// </summary>
        private ActivationMode ActivationMode
        {
            get
            {
                if (selectActivationTypeViewModel.IsActivationWithFile)
                {
                    return ActivationMode.FileActivation;
                }
                else if (selectActivationTypeViewModel.IsOnlineActivation)
                {
                    return ActivationMode.OnlineActivation;
                }
                else
                {
                    return ActivationMode.OfflineActivation;
                }
            }
        }

        private void NextStep()
        {
            // The current page can stop the wizard from moving forward, for example the license
            // key page while its key has five characters or fewer.
            if (!CurrentStep.CanProceed())
                return;

            switch (currentActivationStep)
            {
                case ActivationSteps.SelectActivationMode:
                    currentActivationStep = ActivationMode == ActivationMode.FileActivation
                        ? ActivationSteps.SelectActivationFile
                        : ActivationSteps.IntroduceLicense;

                    break;

                case ActivationSteps.IntroduceLicense:
                    switch (ActivationMode)
                    {
                        case ActivationMode.OnlineActivation:
                            currentActivationStep = ActivationSteps.Activating;
                            activateOnlineViewModel.Activate(licenseKeyViewModel.LicenseKey);
                            break;

                        default:
                            currentActivationStep = ActivationSteps.GeneratingOfflineToken;
                            offlineGenerateTokenViewModel.GenerateToken(licenseKeyViewModel.LicenseKey);
                            break;
                    }

                    break;

                // On these pages Next does not advance but runs CancelCommand, leaving the step
                // unchanged.
                case ActivationSteps.GeneratingOfflineToken:
                case ActivationSteps.Activating:
                    CancelCommand.Execute(null);
                    break;

                case ActivationSteps.SelectActivationFile:
                    // Activation is started before the step changes, and both happen before the
                    // notification below, so the view switches to the Activating page only after
                    // the file path has been handed over.
                    activateOfflineViewModel.ActivateFromFile(selectActivationFileViewModel.LicenseFilePath);
                    currentActivationStep = ActivationSteps.Activating;
                    break;
            }

            // CurrentStep has no setter of its own, so without this call the view would keep
            // showing the previous page.
            RaisePropertyChanged(nameof(CurrentStep));
        }

        private void PreviousStep()
        {
            // Going back needs no CanProceed check. From SelectActivationMode nothing changes, and
            // an online Activating page returns to the key page while any other mode returns to
            // file selection.
            switch (currentActivationStep)
            {
                case ActivationSteps.IntroduceLicense:
                    currentActivationStep = ActivationSteps.SelectActivationMode;
                    break;

                case ActivationSteps.GeneratingOfflineToken:
                    currentActivationStep = ActivationSteps.IntroduceLicense;
                    break;

                case ActivationSteps.Activating:
                    currentActivationStep = ActivationMode == ActivationMode.OnlineActivation
                        ? ActivationSteps.IntroduceLicense
                        : ActivationSteps.SelectActivationFile;

                    break;

                case ActivationSteps.SelectActivationFile:
                    currentActivationStep = ActivationSteps.SelectActivationMode;
                    break;
            }

            RaisePropertyChanged(nameof(CurrentStep));
        }
    }
}
