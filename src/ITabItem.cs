/// <summary>
/// A tab of the main window or of a tabbed page: its header, the page it shows and the object it
/// stands for.
/// </summary>
public interface ITabItem
{
    object Header { get; set; }

    object Content { get; set; }

    object Tag { get; set; }
}
