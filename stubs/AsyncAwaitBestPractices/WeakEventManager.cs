// Stand-in for AsyncAwaitBestPractices' WeakEventManager (not served): one event per sender and
// argument type whose handlers are held weakly, so a subscriber can be collected without
// unsubscribing.

// The view models name it without a using, so it stands in the global namespace.

public static class WeakEventManager<TSender, TEventArgs>
{
    private static readonly List<WeakReference<EventHandler<TEventArgs>>> handlers = new();

    public static void AddEventHandler(EventHandler<TEventArgs> handler)
    {
        lock (handlers)
        {
            handlers.Add(new WeakReference<EventHandler<TEventArgs>>(handler));
        }
    }

    public static void RemoveEventHandler(EventHandler<TEventArgs> handler)
    {
        lock (handlers)
        {
            handlers.RemoveAll(reference => !reference.TryGetTarget(out var target) || target == handler);
        }
    }

    /// <summary>
    /// Calls every living handler with the sender and the arguments, and forgets collected ones.
    /// </summary>
    public static void RaiseEvent(TSender sender, TEventArgs e)
    {
        List<EventHandler<TEventArgs>> living = new();
        lock (handlers)
        {
            handlers.RemoveAll(reference => !reference.TryGetTarget(out _));
            foreach (var reference in handlers)
            {
                if (reference.TryGetTarget(out var handler))
                    living.Add(handler);
            }
        }

        foreach (var handler in living)
            handler(sender, e);
    }
}
