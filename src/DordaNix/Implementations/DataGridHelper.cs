using Norvatec.Mvvm.Events;

namespace DordaNix.Implementations
{
    /// <summary>
    /// What a grid's double-click does in the lists: the clicked items go to the shared hub, which
    /// opens their pages.
    /// </summary>
    internal static class DataGridHelper
    {
        internal static void MouseDoubleClick(object sender, ItemsClickedEventArgs e) => ClickEventHub.Raise(sender, e);
    }
}
