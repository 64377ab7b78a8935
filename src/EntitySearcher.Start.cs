using System;
using System.Linq;

internal partial class EntitySearcher
{
    /// <summary>Each kind of object the quick search looks through, in the order the results come.</summary>
    public EntitySearcher()
    {
        this.searchFactory1 = this.SearchPlayers;
        this.searchFactory2 = this.SearchStaff;
        this.searchFactory3 = this.SearchClubs;
        this.searchFactory4 = this.SearchNations;
        this.searchFactory5 = this.SearchCompetitions;
        this.searchFactory6 = this.SearchStadiums;
        this.searchFactory7 = this.SearchAgents;
        this.searchFactory8 = this.SearchOfficials;
        this.searchFactory9 = this.SearchCities;
        this.searchFactory10 = this.SearchInjuries;
        this.searchFactory11 = this.SearchAwards;
        this.searchFactory12 = this.SearchMediaSources;
        this.searchFactory13 = this.SearchWeather;
    }

    /// <summary>
    /// Cancels the searches still running and starts one worker a kind over the loaded game (the
    /// game of the session); nothing is searched while no game is loaded.
    /// </summary>
    public void StartSearch(string searchText)
    {
        this.Clear();
        this.gameData = GameSession.GetGame(false);
        if (this.gameData == null)
        {
            return;
        }
        this.searchWorkers = new[]
        {
            this.searchFactory1, this.searchFactory2, this.searchFactory3, this.searchFactory4, this.searchFactory5,
            this.searchFactory6, this.searchFactory7, this.searchFactory8, this.searchFactory9, this.searchFactory10,
            this.searchFactory11, this.searchFactory12, this.searchFactory13, this.searchFactory14
        }.Where(factory => factory != null).Select(factory => this.RunInBackground(factory(searchText))).ToList();
    }
}
