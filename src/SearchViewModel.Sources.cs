using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

/// <summary>
/// The object picker's sources: each answers one or a few kinds of object, matching the text
/// against the objects' names as the quick search does.
/// </summary>
internal static class SearchSources
{
    internal static IEnumerable<SearchItemResultViewModel> Find<T>(IEnumerable<T> items, string text, Func<T, string> names) where T : BaseObject
    {
        return (items ?? Enumerable.Empty<T>())
            .Where(item => StringExtensions2.ContainsPattern(names(item), text))
            .Select(item => new SearchItemResultViewModel(item.Address, item));
    }
}

internal partial class LanguageSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Language;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(database.mfv, text, l => l.SearchableNames);
}

internal partial class RegionSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.LocalRegion;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(database.mgb, text, r => r.SearchableNames);
}

internal partial class NationSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Nations;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(database.Nations, text, n => n.SearchableNames);
}

internal partial class CompositeSearchSource
{
    public bool SupportsType(SearchItemType type) => first.SupportsType(type) || second.SupportsType(type);

    /// <summary>The first source's results, then the second's, each where it answers the kind.</summary>
    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text)
    {
        var results = first.SupportsType(type) ? first.Search(type, text) : Enumerable.Empty<SearchItemResultViewModel>();
        return second.SupportsType(type) ? results.Concat(second.Search(type, text)) : results;
    }
}

internal partial class PeopleSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.AllPeople || type == SearchItemType.PlayersNames || type == SearchItemType.PersonsNames;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(GetPeople(type), text, p => p.SearchableNames);
}

internal partial class PlayerSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Players;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(database.Players, text, p => p.SearchableNames);
}

internal partial class StadiumSearchSource
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Stadiums;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(database.Stadiums, text, s => s.SearchableNames);
}

internal partial class ClubSearchSource
{
    /// <summary>The clubs, each club's first team, or all teams, by their club's names.</summary>
    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text)
    {
        if (type == SearchItemType.Club)
        {
            return SearchSources.Find(database.Clubs, text, c => c.SearchableNames);
        }
        IEnumerable<Team> teams = type == SearchItemType.ClubFirstTeam
            ? database.Clubs.Select(c => c.Teams?.FirstOrDefault()).Where(t => t != null)
            : database.Teams;
        return SearchSources.Find(teams, text, t => t.ToString());
    }
}

internal partial class CitySearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Cities;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.mfu, text, c => c.SearchableNames);
}

internal partial class ClubSearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.ClubsNames;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.Clubs, text, c => c.SearchableNames);
}

internal partial class ClubListSearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Teams;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.Teams, text, t => t.ToString());
}

internal partial class LeagueSearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Competition;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.Competitions, text, l => l.SearchableNames);
}

internal partial class ContinentSearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Continents;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.mft, text, c => c.Name);
}

internal partial class InjurySearchProvider
{
    public bool SupportsType(SearchItemType type) => type == SearchItemType.Injuries;

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text) => SearchSources.Find(_entity.mfz, text, i => i.SearchableNames);
}

internal partial class MixedSearchProvider
{
    /// <summary>Every source over the loaded game; a kind is answered by the first that knows it.</summary>
    public MixedSearchProvider(IGameEntity entity)
    {
        _managers = new List<ISearchItemProvider>
        {
            new PlayerSearchSource(entity), new StaffSearchSource(entity), new PeopleSearchSource(entity),
            new ClubSearchSource(entity), new ClubSearchProvider(entity), new ClubListSearchProvider(entity),
            new NationSearchSource(entity), new ContinentSearchProvider(entity), new CitySearchProvider(entity),
            new LeagueSearchProvider(entity), new StadiumSearchSource(entity), new InjurySearchProvider(entity),
            new WeatherSearchSource(entity), new LanguageSearchSource(entity), new RegionSearchSource(entity)
        };
    }

    public bool SupportsType(SearchItemType type) => _managers.Any(m => m.SupportsType(type));

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text)
    {
        return _managers.FirstOrDefault(m => m.SupportsType(type))?.Search(type, text) ?? Enumerable.Empty<SearchItemResultViewModel>();
    }
}
