using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Norvatec.Framework.GameObjects;

/// <summary>
/// Perform searches on FMRT objects from the given string.
/// Useful on forms for updating an object's property if a match is found.
/// </summary>
internal partial class EntitySearcher : IEventPublisher
{
    /// <summary>
    /// The loaded game database that every Find* method reads from. It must be set before any
    /// search action runs.
    /// </summary>
    private IGameEntity gameData;

    private List<BackgroundWorker> searchWorkers;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory1;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory2;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory3;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory4;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory5;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory6;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory7;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory8;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory9;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory10;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory11;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory12;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory13;

    /// <summary>
    /// Creates a search action from a search string.
    /// </summary>
    private readonly Func<string, Action> searchFactory14;

    /// <summary>
    /// Delegate for handling a search.
    /// </summary>
    /// <param name="searchedType">The type of object searched.</param>
    /// <param name="searchResults">The search results.</param>
    public delegate void SearchResultsHandler(Type searchedType, object searchResults);

    /// <summary>
    /// An event raised when a search is done.
    /// </summary>
    public event SearchResultsHandler ResultsFound;

    /// <summary>
    /// Cancels all searches pending currently.
    /// </summary>
    public void Clear()
    {
        // With no worker list there is nothing to cancel, and Clear does nothing.
        if (this.searchWorkers != null)
        {
            foreach (BackgroundWorker worker in this.searchWorkers)
            {
                FrameworkLog.GeneralLogger.Debug("Canceling search worker");
                // CancelAsync only sets CancellationPending on the worker. Neither RunAction nor
                // the search action reads that flag, so a search already running still completes
                // and may still raise ResultsFound.
                worker.CancelAsync();
            }
        }
    }

    /// <summary>
    /// Executes the given action in a background thread.
    /// </summary>
    /// <param name="action">The action to execute in a background thread.</param>
    private BackgroundWorker RunInBackground(Action action)
    {
        // Cancellation support must be enabled, otherwise the CancelAsync call in Clear throws
        // InvalidOperationException.
        BackgroundWorker worker = new BackgroundWorker { WorkerSupportsCancellation = true };
        // DoWork runs on a thread-pool thread, so the action and any ResultsFound handlers it
        // invokes run off the UI thread.
        worker.DoWork += new DoWorkEventHandler(RunAction);
        // The action travels as the work argument and is read back from DoWorkEventArgs.Argument
        // in RunAction. The worker starts at once and is returned so the caller can keep it for
        // cancelling.
        worker.RunWorkerAsync(action);
        return worker;
    }

    /// <summary>
    /// Executes the action given as a parameter.
    /// </summary>
    private void RunAction(object sender, DoWorkEventArgs e)
    {
        // Anything other than an Action, including a null argument, is ignored and the worker
        // finishes without doing any work.
        Action action = (e != null ? e.Argument : null) as Action;
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Extends the functionality of the SearchAsync(string) method for a given list/collection.
    /// </summary>
    /// <param name="condition">Whether to perform this search or not.</param>
    /// <param name="query">The search string.</param>
    /// <param name="findById">Function to find an object by its ID.</param>
    /// <param name="findByName">Function to find an object by its name.</param>
    /// <typeparam name="T">The search type.</typeparam>
    /// <returns>The search action that can be executed in a background thread.</returns>
    private Action CreateSearch<T>(Func<bool> condition, string query, Func<int, IEnumerable<T>> findById, Func<string, IEnumerable<T>> findByName) where T : BaseObject
    {
        // Nothing is evaluated here. The condition, the lookup and the event all happen when the
        // returned action runs, normally on a background worker.
        return new Action(() =>
        {
            // The condition is read when the action runs, not when it was created. A search kind
            // disabled in between is therefore skipped.
            if (!condition())
            {
                return;
            }

            IEnumerable<T> results;
            int id;
            // A query that parses as an int is treated only as an ID. "42" and "-7" search by ID
            // and are never matched against names, even when a name contains those digits. Leading
            // and trailing whitespace is accepted by the parse. A number outside int range, such
            // as "3000000000", falls through to the name search. A null query fails the parse and
            // reaches findByName as null.
            if (int.TryParse(query, out id))
            {
                results = findById(id);
            }
            else
            {
                results = findByName(query);
            }

            // Copying the delegate to a local first means a subscriber removed on another thread,
            // between the null check and the call, cannot cause a NullReferenceException.
            SearchResultsHandler handler = this.ResultsFound;
            if (handler == null)
            {
                // With no listeners subscribed, the results are dropped.
                return;
            }

            // ToList materialises the results here, on the worker thread. Listeners receive a
            // List<T> boxed as object, which may be empty when nothing matched. Handlers must
            // marshal to the UI thread themselves.
            handler(typeof(T), results.ToList());
        });
    }

    /// <summary>
    /// Search for a team from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchClubs(string search)
    {
        // Every Search* method follows this pattern. The lambda re-reads
        // AppPaths.Current.SearchForTeams each time the action runs, so the setting in force at
        // run time decides whether clubs are searched.
        return this.CreateSearch<Club>(() => AppPaths.Current.SearchForTeams, search, FindClubsById, FindClubsByName);
    }

    /// <summary>
    /// Returns every club whose ID equals id, so entries sharing an ID all come back together. The
    /// other Find*ById methods work the same way on their own collections.
    /// </summary>
    private IEnumerable<Club> FindClubsById(int id)
    {
        return this.gameData.mfa.FindAll(club => club.ID == id);
    }

    private IEnumerable<Club> FindClubsByName(string name)
    {
        // A club matches when ContainsPattern finds the query among its SearchableNames. The other
        // Find*ByName methods match the same way.
        return this.gameData.mfa.FindAll(club => StringExtensions2.ContainsPattern(club.SearchableNames, name));
    }

    /// <summary>
    /// Search for a player from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchPlayers(string search)
    {
        return this.CreateSearch<Player>(() => AppPaths.Current.SearchForPlayers, search, FindPlayersById, FindPlayersByName);
    }

    private IEnumerable<Player> FindPlayersById(int id)
    {
        return this.gameData.mez.FindAll(player => player.ID == id);
    }

    private IEnumerable<Player> FindPlayersByName(string name)
    {
        return this.gameData.mez.FindAll(player => StringExtensions2.ContainsPattern(player.SearchableNames, name));
    }

    /// <summary>
    /// Search for a competition from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchCompetitions(string search)
    {
        return this.CreateSearch<League>(() => AppPaths.Current.SearchForCompetitions, search, FindCompetitionsById, FindCompetitionsByName);
    }

    private IEnumerable<League> FindCompetitionsById(int id)
    {
        return this.gameData.mfr.FindAll(league => league.ID == id);
    }

    private IEnumerable<League> FindCompetitionsByName(string name)
    {
        return this.gameData.mfr.FindAll(league => StringExtensions2.ContainsPattern(league.SearchableNames, name));
    }

    /// <summary>
    /// Search for an injury from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchInjuries(string search)
    {
        return this.CreateSearch<Injury>(() => AppPaths.Current.SearchForInjuries, search, FindInjuriesById, FindInjuriesByName);
    }

    private IEnumerable<Injury> FindInjuriesById(int id)
    {
        return this.gameData.mfz.FindAll(injury => injury.ID == id);
    }

    private IEnumerable<Injury> FindInjuriesByName(string name)
    {
        return this.gameData.mfz.FindAll(injury => StringExtensions2.ContainsPattern(injury.SearchableNames, name));
    }

    /// <summary>
    /// Search for a stadium from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchStadiums(string search)
    {
        return this.CreateSearch<Stadium>(() => AppPaths.Current.SearchForStadiums, search, FindStadiumsById, FindStadiumsByName);
    }

    private IEnumerable<Stadium> FindStadiumsById(int id)
    {
        return this.gameData.mfm.FindAll(stadium => stadium.ID == id);
    }

    private IEnumerable<Stadium> FindStadiumsByName(string name)
    {
        return this.gameData.mfm.FindAll(stadium => StringExtensions2.ContainsPattern(stadium.SearchableNames, name));
    }

    /// <summary>
    /// Search for an agent from his ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchAgents(string search)
    {
        return this.CreateSearch<Agent>(() => AppPaths.Current.SearchForAgents, search, FindAgentsById, FindAgentsByName);
    }

    private IEnumerable<Agent> FindAgentsById(int id)
    {
        return this.gameData.mfo.FindAll(agent => agent.ID == id);
    }

    private IEnumerable<Agent> FindAgentsByName(string name)
    {
        return this.gameData.mfo.FindAll(agent => StringExtensions2.ContainsPattern(agent.SearchableNames, name));
    }

    /// <summary>
    /// Search for an official from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchOfficials(string search)
    {
        return this.CreateSearch<Official>(() => AppPaths.Current.SearchForOfficials, search, FindOfficialsById, FindOfficialsByName);
    }

    private IEnumerable<Official> FindOfficialsById(int id)
    {
        return this.gameData.mfn.FindAll(official => official.ID == id);
    }

    private IEnumerable<Official> FindOfficialsByName(string name)
    {
        return this.gameData.mfn.FindAll(official => StringExtensions2.ContainsPattern(official.SearchableNames, name));
    }

    /// <summary>
    /// Search for a weather from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchWeather(string search)
    {
        return this.CreateSearch<Weather>(() => AppPaths.Current.SearchForWeather, search, FindWeatherById, FindWeatherByName);
    }

    private IEnumerable<Weather> FindWeatherById(int id)
    {
        return this.gameData.mfx.FindAll(weather => weather.ID == id);
    }

    private IEnumerable<Weather> FindWeatherByName(string name)
    {
        return this.gameData.mfx.FindAll(weather => StringExtensions2.ContainsPattern(weather.SearchableNames, name));
    }

    /// <summary>
    /// Search for a nation from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchNations(string search)
    {
        return this.CreateSearch<Nation>(() => AppPaths.Current.SearchForNations, search, FindNationsById, FindNationsByName);
    }

    private IEnumerable<Nation> FindNationsById(int id)
    {
        return this.gameData.mfs.FindAll(nation => nation.ID == id);
    }

    private IEnumerable<Nation> FindNationsByName(string name)
    {
        return this.gameData.mfs.FindAll(nation => StringExtensions2.ContainsPattern(nation.SearchableNames, name));
    }

    /// <summary>
    /// Search for a city from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchCities(string search)
    {
        return this.CreateSearch<City>(() => AppPaths.Current.SearchForCities, search, FindCitiesById, FindCitiesByName);
    }

    private IEnumerable<City> FindCitiesById(int id)
    {
        return this.gameData.mfu.FindAll(city => city.ID == id);
    }

    private IEnumerable<City> FindCitiesByName(string name)
    {
        return this.gameData.mfu.FindAll(city => StringExtensions2.ContainsPattern(city.SearchableNames, name));
    }

    /// <summary>
    /// Search for a staff from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchStaff(string search)
    {
        return this.CreateSearch<Staff>(() => AppPaths.Current.SearchForStaff, search, FindStaffById, FindStaffByName);
    }

    private IEnumerable<Staff> FindStaffById(int id)
    {
        return this.gameData.mfc.FindAll(staff => staff.ID == id);
    }

    private IEnumerable<Staff> FindStaffByName(string name)
    {
        return this.gameData.mfc.FindAll(staff => StringExtensions2.ContainsPattern(staff.SearchableNames, name));
    }

    /// <summary>
    /// Search for an award from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchAwards(string search)
    {
        return this.CreateSearch<Award>(() => AppPaths.Current.SearchForAwards, search, FindAwardsById, FindAwardsByName);
    }

    private IEnumerable<Award> FindAwardsById(int id)
    {
        return this.gameData.mfq.FindAll(award => award.ID == id);
    }

    private IEnumerable<Award> FindAwardsByName(string name)
    {
        return this.gameData.mfq.FindAll(award => StringExtensions2.ContainsPattern(award.SearchableNames, name));
    }

    /// <summary>
    /// Search for a media source from its ID or name.
    /// </summary>
    /// <param name="search">The search value, ID or name.</param>
    /// <returns>A search action.</returns>
    private Action SearchMediaSources(string search)
    {
        return this.CreateSearch<MediaSource>(() => AppPaths.Current.SearchForMediaSources, search, FindMediaSourcesById, FindMediaSourcesByName);
    }

    private IEnumerable<MediaSource> FindMediaSourcesById(int id)
    {
        return this.gameData.mfy.FindAll(mediaSource => mediaSource.ID == id);
    }

    private IEnumerable<MediaSource> FindMediaSourcesByName(string name)
    {
        return this.gameData.mfy.FindAll(mediaSource => StringExtensions2.ContainsPattern(mediaSource.SearchableNames, name));
    }
}
