/// <summary>
/// A source of one kind of search results (cities, clubs, competitions, ...) over the loaded game.
/// </summary>
internal interface ISearchItemProvider
{
}
