using System;

/// <summary>
/// The activation dialog. It stays out of the build with the activation wizard's view models,
/// together with AvaloniaFmrteWindows.Activation.cs.
/// </summary>
internal partial interface IDialogService
{
    /// <summary>
    /// Asks for the licence; whether the activation succeeded goes to onClose.
    /// </summary>
    void ShowActivationDialog(bool closeApplicationOnCancel, Action<bool> onClose);
}
