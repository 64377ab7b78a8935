/*
 * Adapts Avalonia's UI-thread dispatcher to IDispatcher, exposing its thread check and queued
 * invocation as a plain Task.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Threading;

namespace DordaNix.Implementations
{
    internal class AvaloniaDispatcher : IDispatcher
    {
        public bool CheckAccess()
        {
            return Dispatcher.UIThread.CheckAccess();
        }

        public Task InvokeAsync(Action action)
        {
            return Dispatcher.UIThread.InvokeAsync(action).GetTask();
        }
    }
}
