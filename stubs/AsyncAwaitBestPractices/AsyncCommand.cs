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
            this.execute = execute;
            this.canExecute = canExecute;
            this.onException = onException;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => canExecute?.Invoke(parameter) ?? true;

        public async void Execute(object parameter)
        {
            try
            {
                await execute(parameter is T value ? value : default);
            }
            catch (Exception ex) when (onException != null)
            {
                onException(ex);
            }
        }
    }

    public class AsyncCommand : AsyncCommand<object>
    {
        public AsyncCommand(Func<Task> execute, Func<object, bool> canExecute = null, Action<Exception> onException = null)
            : base(_ => execute(), canExecute, onException)
        {
        }
    }
}
