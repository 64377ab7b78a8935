using System;

/// <summary>
/// By default an action is always executable.
/// </summary>
internal abstract class TransferActionBase
{
    internal virtual Boolean CanExecute()
    {
        return __n310fc48bc1ca463bacf0e83b();
    }

    /// <summary>
    /// CanExecute under the names that some actions override it by; each is true by default.
    /// </summary>
    internal virtual bool __n310fc48bc1ca463bacf0e83b() => ValidateFields();

    internal virtual bool ValidateFields() => true;

    internal virtual void ShowNotReadyMessage()
    {
        // Runs the subclass's checks so that its RuleException reaches the caller. The returned
        // value is discarded.
        CanExecute();
    }
}
