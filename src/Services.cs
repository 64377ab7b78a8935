/*
 * Declares contracts for dialogs and status: a dialog service and its button sets, a sink that
 * writes text or handles status sources, sources that start, stop and raise events, a player
 * notifier that extends them, and a refresh hook.
 */
using System;

internal interface IDialogService2
{
    void Show(string title, string message, string checkBoxText, DialogButtons buttonsType);

    /// <summary>
    /// Both methods return void, so onClose is the only way ShowDialog hands back the chosen
    /// DialogOptions.
    /// </summary>
    void ShowDialog(string title, string message, string checkBoxText, string okButtonText, string cancelButtonText, DialogButtons buttonsType, Action<DialogOptions> onClose);
}

internal enum DialogButtons
{
    /// <summary>
    /// Ok is 0, so default(DialogButtons) is a single OK button.
    /// </summary>
    Ok = 0,
    OkCancel = 1,
    YesNo = 2,
    YesNoCancel = 3,
    Yes = 4,
    // A message that only informs: one OK button, as Ok.
    Information = Ok,
    // The same one OK button, under the name the user account gives it (MessageBoxType.OK).
    OK = Ok,
}

internal interface IMessageSink
{
    void Write(string message);

    void Handle(IStatusSource source);
}

internal interface IStatusSource
{
    string Name { get; }

    int Priority { get; }

    int Duration { get; }

    bool IsVisible { get; }

    string Label { get; }

    void Start();

    void Stop();

    event EventHandler Started;

    event EventHandler Stopped;

    event EventHandler Changed;

    event EventHandler Failed;
}

internal interface IPlayerNotifier : IStatusSource
{
    /// <summary>
    /// The notifier adds readiness, an active switch and an Updated event to the status source
    /// members it inherits.
    /// </summary>
    void Attach(IGameEntity entity, IAddressIndex index, bool force, bool notify);

    bool IsReady { get; }

    void SetActive(bool active);

    event EventHandler Updated;
}

internal interface IRefreshable
{
    void Refresh();
}
