// Stand-in for the AsyncAwaitBestPractices.MVVM package (not served): commands that run a task
// when executed and hand any exception to the caller's handler instead of throwing it.
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM
{
    public class AsyncCommand<T> : ICommand
    {
        private readonly Func<T, Task> execute;
        private readonly Func<object, bool> canExecute;
        private readonly Action<Exception> onException;

        public AsyncCommand(Func<T, Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
            this.onException = onException;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        public async Task ExecuteAsync(T parameter)
        {
            try
            {
                await execute(parameter);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }

        public async void Execute(object parameter) => await ExecuteAsync(parameter is T value ? value : default);
    }

    public class AsyncCommand : AsyncCommand<object>
    {
        public AsyncCommand(Func<Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null)
            : base(_ => execute(), canExecute, onException)
        {
            ArgumentNullException.ThrowIfNull(execute);
        }
    }
}
