using System;

/// <summary>
/// By default an action is always executable.
/// </summary>
internal abstract class TransferActionBase
{
    internal virtual Boolean CanExecute()
    {
        return true;
    }

    internal virtual void ShowNotReadyMessage()
    {
        // Runs the subclass's checks so that its RuleException reaches the caller. The returned
        // value is discarded.
        CanExecute();
    }
}
