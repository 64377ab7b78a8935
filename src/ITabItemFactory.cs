/// <summary>
/// Builds the tabs that view models open, each with the icon of its kind.
/// </summary>
internal interface ITabItemFactory
{
    ITabItem CreateTabItem(SlotIndex icon, object header, object content);

    ITabItem CreateTabItem(SlotIndex icon, object header, object content, object tag);
}
