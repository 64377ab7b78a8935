using Norvatec.Mvvm.Events;

/// <summary>
/// The click hub (ClickEventHub) under the name the player comparison opens items by: the main
/// window opens the clicked object's page.
/// </summary>
internal static class NavigationManager
{
    internal static void OpenItem(object sender, ItemClickedEventArgs args) => ClickEventHub.Raise(sender, args);
}
