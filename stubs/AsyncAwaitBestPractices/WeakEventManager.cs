// Stand-in for AsyncAwaitBestPractices' WeakEventManager (not served): one event per sender and
// argument type. The program only raises it; nothing in it subscribes, so no handler is called.

// The view models name it without a using, so it stands in the global namespace.

public static class WeakEventManager<TSender, TEventArgs>
{
    public static void RaiseEvent(TSender sender, TEventArgs e)
    {
    }
}
