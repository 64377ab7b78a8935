using System;
using System.Threading.Tasks;

/// <summary>
/// Runs work on the UI thread; the running program hands in the Avalonia dispatcher.
/// </summary>
internal interface IDispatcher
{
    bool CheckAccess();

    Task InvokeAsync(Action action);
}
