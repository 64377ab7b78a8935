/// <summary>
/// A source of one kind of search results (cities, clubs, competitions, ...) over the loaded game.
/// </summary>
internal interface ISearchItemProvider
{
    /// <summary>Whether this source answers searches of the kind.</summary>
    bool SupportsType(Norvatec.Mvvm.Enums.Search.SearchItemType type);

    /// <summary>The objects of the kind whose names hold the text.</summary>
    System.Collections.Generic.IEnumerable<Norvatec.Mvvm.ViewModels.Search.SearchItemResultViewModel> Search(Norvatec.Mvvm.Enums.Search.SearchItemType type, string text);
}
