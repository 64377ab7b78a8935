using System;

/// <summary>
/// The activation dialog (the activation wizard), as a save without a licence and the settings
/// open it; AvaloniaFmrteWindows.Activation.cs shows it.
/// </summary>
internal partial interface IDialogService
{
    /// <summary>
    /// Asks for the licence; whether the activation succeeded goes to onClose.
    /// </summary>
    void ShowActivationDialog(bool closeApplicationOnCancel, Action<bool> onClose);
}
