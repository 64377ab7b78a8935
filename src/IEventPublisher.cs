/// <summary>
/// The quick search of the main window: starts a search for a text and clears the last results.
/// </summary>
internal interface IEventPublisher
{
    void StartSearch(string searchText);

    void Clear();
}
