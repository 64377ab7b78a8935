using System;

/// <summary>
/// A command whose action takes the command parameter as a T; it can always run.
/// </summary>
public class ActionCommand<T> : RelayCommand
{
    public ActionCommand(Action<T> execute)
        : base(parameter => execute((T)parameter), true)
    {
    }
}
