using Norvatec.Mvvm.Events;

/// <summary>
/// The click hub (ClickEventHub) under the name the fixture editor opens a stadium by: the main
/// window opens the clicked object's page.
/// </summary>
internal static class ItemClickedEventHub
{
    internal static void RaiseItemClicked(object sender, ItemClickedEventArgs args) => ClickEventHub.Raise(sender, args);
}
