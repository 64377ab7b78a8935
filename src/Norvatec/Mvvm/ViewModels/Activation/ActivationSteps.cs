/*
 * Activation steps, declared from choosing a mode through to activating.
 */
namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal enum ActivationSteps
    {
        SelectActivationMode,
        IntroduceLicense,
        GeneratingOfflineToken,
        SelectActivationFile,
        Activating
    }
}
