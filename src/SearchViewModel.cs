/*
 * Search providers that each hold the game database given at construction and answer the search
 * item types that SupportsType accepts. Search filters one of the database's collections, keeping
 * entries whose searchable names contain the search text. It wraps each match in a result view
 * model that carries the entry's address and the entry itself. The composite provider keeps two
 * other providers alongside the database.
 */
using System.Collections.Generic;
using System.Linq;

using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

/// <summary>
/// Searches the languages by name.
/// </summary>
internal partial class LanguageSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public LanguageSearchSource(IGameEntity database)
    {
        this.database = database;
    }
}

/// <summary>
/// Searches the local regions by name.
/// </summary>
internal partial class RegionSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public RegionSearchSource(IGameEntity database)
    {
        this.database = database;
    }
}

/// <summary>
/// Searches the nations by name.
/// </summary>
internal partial class NationSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public NationSearchSource(IGameEntity database)
    {
        this.database = database;
    }
}

/// <summary>
/// Combines two search sources.
/// </summary>
internal partial class CompositeSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;
    /// <summary>
    /// The two providers this source combines, held for the lifetime of the object.
    /// </summary>
    private readonly ISearchItemProvider first;
    private readonly ISearchItemProvider second;

    public CompositeSearchSource(IGameEntity database, ISearchItemProvider first, ISearchItemProvider second)
    {
        this.database = database;
        this.first = first;
        this.second = second;
    }
}

/// <summary>
/// Searches the people by their names.
/// </summary>
internal partial class PeopleSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public PeopleSearchSource(IGameEntity database)
    {
        this.database = database;
    }

    /// <summary>
    /// Players alone are returned unless AllPeople is requested, in which case staff follow the
    /// players in one sequence; any other type also yields players only.
    /// </summary>
    private IEnumerable<Person> GetPeople(SearchItemType type)
    {
        if (type == SearchItemType.AllPeople)
        {
            // Both collections are viewed as Person so they can be concatenated, and the result is
            // lazy, reading the collections only when enumerated.
            return database.Players.AsEnumerable<Person>().Concat(database.Staff.AsEnumerable<Person>());
        }

        return database.Players.AsEnumerable<Person>();
    }
}

/// <summary>
/// Searches the players by name.
/// </summary>
internal partial class PlayerSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public PlayerSearchSource(IGameEntity database)
    {
        this.database = database;
    }
}

/// <summary>
/// Searches the stadiums by name.
/// </summary>
internal partial class StadiumSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public StadiumSearchSource(IGameEntity database)
    {
        this.database = database;
    }
}

/// <summary>
/// Searches the staff by name.
/// </summary>
internal class StaffSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public StaffSearchSource(IGameEntity database)
    {
        this.database = database;
    }

    public bool SupportsType(SearchItemType type)
    {
        // Only the Staff type is answered; AllPeople, for example, returns false here.
        return type == SearchItemType.Staff;
    }

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text)
    {
        // The query is deferred, so filtering runs each time the caller enumerates it, against the
        // Staff collection as it is at that moment.
        return database.Staff
            .Where(staff => StringExtensions2.ContainsPattern(staff.SearchableNames, text))
            .Select(staff => new SearchItemResultViewModel(staff.Address, staff));
    }
}

/// <summary>
/// Searches the clubs and their teams by name.
/// </summary>
internal partial class ClubSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public ClubSearchSource(IGameEntity database)
    {
        this.database = database;
    }

    public bool SupportsType(SearchItemType type)
    {
        // Club searches, first-team searches and searches across all teams are all answered by
        // this one provider.
        return type == SearchItemType.Club
            || type == SearchItemType.ClubFirstTeam
            || type == SearchItemType.AllTeams;
    }
}

/// <summary>
/// Searches the weather entries by name.
/// </summary>
internal class WeatherSearchSource : ISearchItemProvider
{
    private readonly IGameEntity database;

    public WeatherSearchSource(IGameEntity database)
    {
        this.database = database;
    }

    public bool SupportsType(SearchItemType type)
    {
        return type == SearchItemType.Weather;
    }

    public IEnumerable<SearchItemResultViewModel> Search(SearchItemType type, string text)
    {
        // The first result is always an entry with an undefined address and an empty name, so the
        // returned list holds at least one item even when no weather entry matches.
        var results = new List<SearchItemResultViewModel>
        {
            new SearchItemResultViewModel(Address.Undefined, string.Empty)
        };

        // Unlike the staff search, matches are collected into the list at once, after the leading
        // empty entry, in the order of the Weathers collection.
        results.AddRange(database.Weathers
            .Where(weather => StringExtensions2.ContainsPattern(weather.SearchableNames, text))
            .Select(weather => new SearchItemResultViewModel(weather.Address, weather)));

        return results;
    }
}
