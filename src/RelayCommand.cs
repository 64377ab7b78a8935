using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

/// <summary>
/// A command that runs the action a view model hands in. It can run when the flag given at
/// construction is set, or, for the predicate form, whenever the predicate holds at the time of
/// asking.
/// </summary>
public class RelayCommand : ICommand
{
    private readonly Action<object> execute;
    private readonly Func<bool> canExecute;

    /// <summary>
    /// Preferred where the action fits both forms (an anonymous method without parameters).
    /// </summary>
    [OverloadResolutionPriority(1)]
    public RelayCommand(Action<object> execute, bool canExecute = true)
    {
        this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        this.canExecute = () => canExecute;
    }

    public RelayCommand(Action execute, bool canExecute = true)
        : this(WithoutParameter(execute), canExecute)
    {
    }

    public RelayCommand(Action execute, Func<bool> canExecute)
    {
        this.execute = WithoutParameter(execute);
        this.canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter) => canExecute();

    /// <summary>
    /// Runs the action only while the command can run, so a call that slips past a disabled
    /// button does nothing.
    /// </summary>
    public void Execute(object parameter)
    {
        if (CanExecute(parameter))
        {
            execute(parameter);
        }
    }

    /// <summary>
    /// Tells bound controls to ask CanExecute again.
    /// </summary>
    public void RaiseCanExecuteChanged(object sender, EventArgs e) => CanExecuteChanged?.Invoke(sender, e);

    private static Action<object> WithoutParameter(Action execute)
    {
        ArgumentNullException.ThrowIfNull(execute);
        return _ => execute();
    }
}
