/*
 * Three ways to activate: online, offline, or from a file.
 */
namespace Norvatec.Mvvm.ViewModels.Activation
{
    internal enum ActivationMode
    {
        OnlineActivation,
        OfflineActivation,
        FileActivation
    }
}
