/*
 * Keeps the IStatusSource last given to Handle and calls its Start on Refresh, while Write
 * discards its message.
 */
using Norvatec.Framework.GameObjects;

internal class PageRefresher : IMessageSink
{
    private IStatusSource DataContext;
    public void Write(string message)
    {
    }

    public void Refresh()
    {
        DataContext.Start();
    }

    public void Handle(IStatusSource source)
    {
        DataContext = source;
    }
}
