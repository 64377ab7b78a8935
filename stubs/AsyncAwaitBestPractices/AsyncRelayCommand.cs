// Stand-in for AsyncAwaitBestPractices.MVVM (not served): a command over a plain action that
// runs as a task when executed; a flag given at construction tells whether it can run.

// The view models name it without a using, so it stands in the global namespace.
using AsyncAwaitBestPractices.MVVM;

public class AsyncRelayCommand : AsyncCommand<object>
{
    public AsyncRelayCommand(Action execute, bool canExecute)
        : this(_ => execute(), canExecute)
    {
    }

    public AsyncRelayCommand(Action<object> execute, bool canExecute)
        : base(parameter => { execute(parameter); return Task.CompletedTask; }, _ => canExecute)
    {
    }
}
