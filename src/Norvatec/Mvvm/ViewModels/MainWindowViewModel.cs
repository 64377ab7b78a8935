/*
 * Drives the main window of a real-time game editor. It holds the window's commands and bound
 * properties, turns clicked or searched game objects into tabs, and shows load and save-game state
 * in the status bar. Most tab-opening actions check gameLoaded first and show a load-game error
 * dialog otherwise. Items from the header, favorites, shortlists, click events and the
 * current-screen command all pass through AddItem, which picks a page and a slot by the item's
 * runtime type. Simple and advanced searches feed the results tab held in
 * searchResultsPageViewModel. Background work shares one cancellation source that
 * StopAllWorkersAndThreads cancels and clears.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scouting;
using Norvatec.Licensing.Models;
using DordaNix.Pages;
using DordaNix.Pages.Search;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Competitions;
using Norvatec.Mvvm.ViewModels.Editor;
using Norvatec.Mvvm.ViewModels.Favorites;
using Norvatec.Mvvm.ViewModels.FutureTransfers;
using Norvatec.Mvvm.ViewModels.Gamers;
using Norvatec.Mvvm.ViewModels.MassEdit;
using Norvatec.Mvvm.ViewModels.Nations;
using Norvatec.Mvvm.ViewModels.Officials;
using Norvatec.Mvvm.ViewModels.Persons;
using Norvatec.Mvvm.ViewModels.Players;
using Norvatec.Mvvm.ViewModels.Shortlists;
using Norvatec.Mvvm.ViewModels.Stadiums;
using Norvatec.Mvvm.ViewModels.StaffMembers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels
{
    partial class MainWindowViewModel : TabbedViewModel
    {
        #region fields

        /// <summary>
        /// Marshals work to the UI thread. TxtSearch_KeyDown posts its search through it, and
        /// AddDummyPlayerTab uses CheckAccess to decide whether to re-post itself.
        /// </summary>
        private readonly IDispatcher dispatcher;
        private readonly ITabItemFactory tabItemFactory;
        /// <summary>
        /// Its Mode must be Ready before a simple search can start. While IsBusy is true, the
        /// status bar shows a still-loading message instead of counts. CreateGameLoader picks the
        /// implementation by operating system.
        /// </summary>
        private readonly IViewModelHost gameLoader;
        private readonly LaunchOptions loadingOptions;
        /// <summary>
        /// Starts simple text searches with StartSearch. StopAllWorkersAndThreads clears it.
        /// </summary>
        private readonly IEventPublisher simpleSearchManager;
        private FreezeManager freezerManager;
        private int currentSaveGameId;
        private BackgroundWorker checkForUpdatesWorker;
        /// <summary>
        /// Shared cancellation source for background work such as BufferingThread_DoWork, which
        /// receives its token boxed as the object argument. StopAllWorkersAndThreads cancels,
        /// disposes and nulls it, so a new source must be created before background work can start
        /// again.
        /// </summary>
        private CancellationTokenSource backgroundThreadsCancellationToken;

        protected FavoritesMenuViewModel favoritesMenuViewModel;
        protected ShortlistsMenuViewModel shortlistsMenuViewModel;
        protected FmrteHeaderViewModel fmrteHeaderViewModel;
        private string windowTitle;
        protected string searchText;
        /// <summary>
        /// Set while a search results tab is open, and cleared by CloseTab when that tab closes.
        /// Result callbacks reach it through null-conditional calls, so results that arrive with no
        /// results tab are dropped.
        /// </summary>
        protected SearchResultsPageViewModel searchResultsPageViewModel;
        /// <summary>
        /// Root of the loaded game data. It is read for type lookups in AddItem, the status-bar
        /// counts, the version text and the menu rebuilds.
        /// </summary>
        protected IGameEntity gameContext;
        /// <summary>
        /// Gate checked by most commands before they open game-backed tabs or dialogs. It is also
        /// checked by CheckIfHasValidSaveGame and UpdateSaveGameStats.
        /// </summary>
        protected bool gameLoaded = false;
        protected bool isLoadingGameData = false;
        private string statusMessage;
        private string saveGameDetails;
        private string gameVersion;
        private bool isPopupOpen;
        private object loadingWindowLock = new object();
        private AdvancedSearchViewModel advancedSearchViewModel;
        private MassEditViewModel massEditViewModel;

        #endregion fields

        #region properties

        public ICommand LoadGameCommand { get; private set; }
        public ICommand RemoveTabCommand { get; private set; }
        public ICommand SaveChangesCommand { get; private set; }
        public ICommand ReloadPageCommand { get; private set; }
        public ICommand ClearSearchTextCommand { get; private set; }
        public ICommand FmrteSettingsCommand { get; private set; }
        public ICommand ShowPresetManagerCommand { get; private set; }
        public ICommand CurrentScreenCommand { get; private set; }
        public ICommand ShowRetirementsCommand { get; private set; }
        public ICommand ShowFutureTransfersCommand { get; private set; }
        public ICommand OpenAdvancedSearchCommand { get; private set; }
        public ICommand OpenMassEditCommand { get; private set; }
        public ICommand AboutFmrteCommand { get; private set; }

        public ICommand VisitHomePageCommand { get; private set; }
        public ICommand OnlineHelpCommand { get; private set; }
        public ICommand OpenDiscordCommand { get; private set; }
        public FmrteHeaderViewModel FmrteHeaderViewModel
        {
            get
            {
                return fmrteHeaderViewModel;
            }

            set
            {
                RaiseAndSetIfChanged(ref fmrteHeaderViewModel, value, nameof(FmrteHeaderViewModel));
            }
        }

        public FavoritesMenuViewModel Favorites
        {
            get
            {
                return favoritesMenuViewModel;
            }

            set
            {
                RaiseAndSetIfChanged(ref favoritesMenuViewModel, value, nameof(Favorites));
            }
        }

        public ShortlistsMenuViewModel Shortlists
        {
            get
            {
                return shortlistsMenuViewModel;
            }

            set
            {
                RaiseAndSetIfChanged(ref shortlistsMenuViewModel, value, nameof(Shortlists));
            }
        }

        public bool IsPopupOpen
        {
            get
            {
                return isPopupOpen;
            }

            set
            {
                RaiseAndSetIfChanged(ref isPopupOpen, value, nameof(IsPopupOpen));
            }
        }

        public string StatusMessage
        {
            get
            {
                return statusMessage;
            }

            set
            {
                RaiseAndSetIfChanged(ref statusMessage, value, nameof(StatusMessage));
            }
        }

        public string SaveGameDetails
        {
            get
            {
                return saveGameDetails;
            }

            set
            {
                RaiseAndSetIfChanged(ref saveGameDetails, value, nameof(SaveGameDetails));
            }
        }

        public string GameVersion
        {
            get
            {
                return gameVersion;
            }

            set
            {
                RaiseAndSetIfChanged(ref gameVersion, value, nameof(GameVersion));
            }
        }

        public bool IsLoadingGameData
        {
            get
            {
                return isLoadingGameData;
            }

            // Unlike the other setters, this one has no equality check. Every assignment shows or
            // closes the loading dialog and raises PropertyChanged, even when the value is
            // unchanged.
            set
            {
                isLoadingGameData = value;

                if (value)
                {
                    ShowLoadingDialog();
                }
                else
                {
                    CloseLoadingDialog();
                }
                RaisePropertyChanged(nameof(IsLoadingGameData));
            }
        }

        public string WindowTitle
        {
            get
            {
                return windowTitle;
            }

            set
            {
                RaiseAndSetIfChanged(ref windowTitle, value, nameof(WindowTitle));
            }
        }

        public string SearchText
        {
            get
            {
                return searchText;
            }

            // Always raises PropertyChanged, even when the value is unchanged. So ClearSearchText
            // still notifies the view when the box is already empty.
            set
            {
                searchText = value;
                RaisePropertyChanged(nameof(SearchText));
            }
        }

        #endregion properties

        /// <summary>
        /// A search starts only when the loader is Ready and a game context exists. The results tab
        /// is added and selected before StartSearch, so its view model is in place when the
        /// search-finished handler forwards results. In any other state, a load-game error dialog
        /// is shown and nothing is queued.
        /// </summary>
        public void TxtSearch_KeyDown()
        {
            if (gameLoader.Mode == ViewMode.Ready && gameContext != null)
            {
                dispatcher.InvokeAsync(() =>
                {
                    AddAndSelectSearchResultsTab();
                    simpleSearchManager.StartSearch(SearchText);
                });

                return;
            }

            ErrorDialogs.ShowTitled("FMRTE", "First you have to press the Load Game Button!");
        }

        /// <summary>
        /// Sources that are not tabs are ignored. When the closed tab hosts the search results
        /// page, the cached results view model is dropped, so later search results are no longer
        /// forwarded to it.
        /// </summary>
        private void CloseTab(object source)
        {
            if (source is not ITabItem tab)
            {
                return;
            }

            if (tab.Content is SearchResultsPage)
            {
                searchResultsPageViewModel = null;
            }

            RemoveTab(tab);
        }

        private void SaveChangesCommandHandler()
        {
            var tab = CurrentTab as ITabItem;
            var licenseStatus = FrameworkHost.GetHost().CheckLicense();

            // The activation dialog appears when all four hold: a tab is open, it is not the
            // settings page, the license is not valid, and a valid save game is loaded. With no tab,
            // SaveCurrentTab runs directly. If activation fails, nothing is saved and
            // StatusMessage keeps its old value.
            if (tab is not null && tab.Content is not SettingsPage && licenseStatus != LicenseStatusEnum.LicenseValid && CheckIfHasValidSaveGame())
            {
                CacheHolder.Cache.ShowActivationDialog(false, success =>
                {
                    if (success)
                    {
                        StatusMessage = SaveCurrentTab();
                    }
                });
                return;
            }

            // The text returned by SaveCurrentTab becomes the status-bar message.
            StatusMessage = SaveCurrentTab();
        }

        private void ReloadPageCommandHandler()
        {
            LoadCurrentTab(true);
        }

        /// <summary>
        /// Chooses the loader by platform: macOS gets DefaultSaveLoader and every other OS gets
        /// ServiceHandleFactory. Both are given the game-loader logger.
        /// </summary>
        private IViewModelHost CreateGameLoader()
        {
            return RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? new DefaultSaveLoader(FrameworkLog.GameLoaderLogger) : new ServiceHandleFactory(FrameworkLog.GameLoaderLogger);
        }

        /// <summary>
        /// Reacts to the loader reporting a different save game. Current game data is unloaded
        /// first, then a dialog asks the user to press load again.
        /// </summary>
        private void GameLoader_SaveGameChanged(object sender, EventArgs e)
        {
            UnloadGameData();

            ErrorDialogs.ShowTitledWithType("FM20 - Please reload your save", "FMRTE detected that you loaded another savegame, please press the loadgame button to load your savegame data", DialogButtons.Ok);
        }

        /// <summary>
        /// When called off the UI thread, it re-posts itself through the dispatcher and returns. On
        /// the UI thread, it builds a player page view model with no player and adds it as a
        /// Player-slot tab.
        /// </summary>
        private void AddDummyPlayerTab(string name = "Teste")
        {
            if (!dispatcher.CheckAccess())
            {
                dispatcher.InvokeAsync(() => AddDummyPlayerTab("Teste"));
                return;
            }

            var player = new PlayerPageViewModel(null);

            ITabItem tab = tabItemFactory.CreateTabItem(SlotIndex.Player, name, player, null);
            AddTab(tab);
        }

        /// <summary>
        /// Opens the about page under a fixed title and passes showThirdParties to the page. A
        /// missing factory is logged as fatal and no tab is added.
        /// </summary>
        private void AddAboutFmrteTab(bool showThirdParties)
        {
            if (tabItemFactory is null)
            {
                FrameworkLog.GeneralLogger.Fatal("Cannot add tab - Factory is null");
                return;
            }
            AddTab(tabItemFactory.CreateTabItem(SlotIndex.About, "FM - Real Time Editor", new AboutFmrtePage(showThirdParties), typeof(AboutFmrtePageViewModel)));
        }

        /// <summary>
        /// The settings tab title comes from LanguageText. As with the about tab, a null factory is
        /// logged and nothing is added.
        /// </summary>
        private void AddFmrteSettingsTab()
        {
            if (tabItemFactory is null)
            {
                FrameworkLog.GeneralLogger.Fatal("Cannot add tab - Factory is null");
                return;
            }
            AddTab(tabItemFactory.CreateTabItem(SlotIndex.Settings, LanguageText.GetText("/MainWindow/TreeView/Settings/@Name"), new SettingsPage()));
        }

        /// <summary>
        /// Copies the clicked items into a list, then opens one tab per item in order. A null event
        /// or null item list does nothing. An exception from any AddItem call is written to the
        /// console and stops the remaining items.
        /// </summary>
        private void OnItemsClicked(object sender, ItemsClickedEventArgs e)
        {
            try
            {
                var items = e?.Items?.Cast<object>().ToList();

                if (items != null)
                {
                    foreach (var item in items)
                    {
                        AddItem(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("OnItemsClicked - Exception" + ex.Message);
            }
        }

        /// <summary>
        /// Null items are ignored here; AddItem also guards against null on its own.
        /// </summary>
        private void OnItemClicked(object sender, ItemClickedEventArgs e)
        {
            if (e.Item != null)
            {
                AddItem(e.Item);
            }
        }

        /// <summary>
        /// Maps a game object to a tab. Each known type gets its page, a view model wrapping the
        /// object, a slot index and a title, and the result is passed to AddTab. Gamer, Staff and
        /// Official share the Person slot. Players and people are titled by DisplayedName, clubs
        /// and nations by ShortName, and leagues and stadiums by Name. The first matching case
        /// wins, so a derived type must appear above any base type it shares a case with.
        /// </summary>
        private void AddItem(object item)
        {
            if (item is not null)
            {
                switch (item)
                {
                    case Player vm:
                        ITabItem playerTab = tabItemFactory.CreateTabItem(SlotIndex.Player, vm.DisplayedName, new PlayerPage { DataContext = new PlayerPageViewModel(vm) }, vm);
                        AddTab(playerTab);
                        break;
                    case Gamer vm:
                        GamerPage gamerPage = new GamerPage { DataContext = new GamerPageViewModel(vm) };
                        ITabItem gamerTab = tabItemFactory.CreateTabItem(SlotIndex.Person, vm.DisplayedName, gamerPage, vm);
                        AddTab(gamerTab);
                        break;
                    case Staff vm:
                        StaffPage theirPage = new StaffPage { DataContext = new StaffPageViewModel(vm) };
                        ITabItem staffTab = tabItemFactory.CreateTabItem(SlotIndex.Person, vm.DisplayedName, theirPage, vm);
                        AddTab(staffTab);
                        break;
                    case Official vm:
                        OfficialPage officialPage = new OfficialPage { DataContext = new OfficialPageViewModel(vm) };
                        ITabItem officialTab = tabItemFactory.CreateTabItem(SlotIndex.Person, vm.DisplayedName, officialPage, vm);
                        AddTab(officialTab);
                        break;
                    case Club vm:
                        ClubPage ourPage = new ClubPage { DataContext = new ClubPageViewModel(vm) };
                        ITabItem clubTab = tabItemFactory.CreateTabItem(SlotIndex.Club, vm.ShortName, ourPage, vm);
                        AddTab(clubTab);
                        break;
                    case Nation vm:
                        NationPage nationPage = new NationPage { DataContext = new NationPageViewModel(vm) };
                        ITabItem nationTab = tabItemFactory.CreateTabItem(SlotIndex.Nation, vm.ShortName, nationPage, vm);
                        AddTab(nationTab);
                        break;
                    // A retirement entry opens its person instead, by recursing with vm.Person. A
                    // null person ends in the null branch below.
                    case Retire vm:
                        AddItem(vm.Person);
                        break;
                    case League vm:
                        CompetitionPage competitionPage = new CompetitionPage { DataContext = new CompetitionPageViewModel(vm) };
                        ITabItem competitionTab = tabItemFactory.CreateTabItem(SlotIndex.Competition, vm.Name, competitionPage, vm);
                        AddTab(competitionTab);
                        break;
                    // Shortlists are not built here. They are routed to Shortlists_ItemPressed,
                    // which applies the game-loaded check.
                    case PlayerGroup shortlist:
                        Shortlists_ItemPressed(this, shortlist);
                        break;
                    case Stadium vm:
                        StadiumPage stadiumPage = new StadiumPage { DataContext = new StadiumPageViewModel(vm) };
                        ITabItem stadiumTab = tabItemFactory.CreateTabItem(SlotIndex.Stadium, vm.Name, stadiumPage, vm);
                        AddTab(stadiumTab);
                        break;
                    default:
                        // Any other AbstractClub is resolved by address, first against the game's
                        // clubs and then against its nations. The match re-enters AddItem as a
                        // Club or a Nation. For example, an AbstractClub whose address belongs to
                        // a nation finds no club, matches a Nation, and opens a nation tab.
                        if (item is AbstractClub abstractClub)
                        {
                            var club = gameContext.Clubs.FirstOrDefault((Club c) => c.Address == abstractClub.Address);

                            if (club is not null)
                            {
                                AddItem(club);
                                return;
                            }

                            var nation = gameContext.Nations.FirstOrDefault((Nation c) => c.Address == abstractClub.Address);

                            if (nation is not null)
                            {
                                AddItem(nation);
                                return;
                            }
                        }

                        // Unresolved types are only reported on the console, and no tab is added.
                        Console.WriteLine("Cannot add tab - Unknown item: " + item.GetType().Name);
                        break;
                }
            }
            else
            {
                Console.WriteLine("Cannot add tab - Item is null");
            }
        }

        /// <summary>
        /// Forwards finished search results, tagged with their type, to the open results page. With
        /// no results tab open, they are dropped.
        /// </summary>
        private void SimpleSearchManager_EventOnSearchFinisihed(Type type, object results)
        {
            searchResultsPageViewModel?.AddResults(type, results);
        }

        private void ShowLoadingDialog()
        {
            CacheHolder.Cache.ShowLoadingDialog();
        }

        private void CloseLoadingDialog()
        {
            CacheHolder.Cache.CloseLoadingDialog();
        }

        /// <summary>
        /// Keeps the header in step with the selected tab. If CurrentTab is not an ITabItem, the
        /// `as` cast gives null and Update receives null.
        /// </summary>
        private void MainWindowViewModel_SelectedTabChanged(object sender, EventArgs e)
        {
            var selectedTab = CurrentTab as ITabItem;

            this.FmrteHeaderViewModel.Update(selectedTab);
        }

        /// <summary>
        /// Keeps the window from staying empty. When the last tab is removed, or Tabs is null, the
        /// about page reopens without the third-party section.
        /// </summary>
        private void MainWindowViewModel_TabRemoved(object sender, EventArgs e)
        {
            if (Tabs is null || !Tabs.Any())
            {
                AddAboutFmrteTab(false);
            }
        }

        /// <summary>
        /// Header subtitle clicks reuse AddItem, so they open the same kinds of tabs as a direct
        /// click.
        /// </summary>
        private void FmrteHeaderViewModel_SubTitlePressed(object sender, object item)
        {
            AddItem(item);
        }

        /// <summary>
        /// A null favorite reaches AddItem and is only logged to the console.
        /// </summary>
        private void Favorites_ItemPressed(object? sender, BaseObject? item)
        {
            AddItem(item);
        }

        /// <summary>
        /// With a game loaded, opens a Shortlist-slot tab titled with the localized shortlists
        /// caption, a dash, and shortlist.Label. Without a loaded game, the error dialog is shown
        /// instead.
        /// </summary>
        private void Shortlists_ItemPressed(object? sender, PlayerGroup? shortlist)
        {
            if (gameLoaded)
            {
                AddTab(tabItemFactory.CreateTabItem(SlotIndex.Shortlist, $"{LanguageText.GetText("/MainWindow/Shortlists/@Name")} - {shortlist.Label}", new ShortlistsPageViewModel(shortlist)));
                return;
            }

            ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
        }

        /// <summary>
        /// Refreshes the three status-bar strings. With a game loaded, SaveGameDetails shows
        /// localized captions, each followed by a number: Depth, then the counts of players, staff,
        /// teams and humans. While the loader is busy, a waiting message replaces the counts. With
        /// no game loaded, all three strings become empty. Any exception is logged, and values
        /// assigned before the failure stay in place.
        /// </summary>
        private void UpdateSaveGameStats()
        {
            try
            {
                FrameworkLog.GeneralLogger.Debug("Updating savegame information");

                if (gameLoaded)
                {
                    if (gameLoader.IsBusy)
                    {
                        SaveGameDetails = "Some game data is still being loaded...";
                    }
                    else
                    {
                        SaveGameDetails = LanguageText.GetText("/MainWindow/StatusBar/SaveGameID/@Name") + gameContext.Depth.ToString()
                                                 + LanguageText.GetText("/MainWindow/StatusBar/Players/@Name") + gameContext.Players.Count.ToString()
                                                 + LanguageText.GetText("/MainWindow/StatusBar/Staff/@Name") + gameContext.Staff.Count.ToString()
                                                 + LanguageText.GetText("/MainWindow/StatusBar/Teams/@Name") + gameContext.Teams.Count.ToString()
                                                 + LanguageText.GetText("/MainWindow/StatusBar/Humans/@Name") + gameContext.Humans.Count.ToString();
                    }

                    // Example: a header with Is32Bit false and version text 20.4 gives a
                    // GameVersion ending in "v20.4  (64 bits)". There are two spaces because
                    // dataModel begins with one.
                    string dataModel = gameContext.Context.SaveGameData.Header.Is32Bit ? " (32 bits)" : " (64 bits)";

                    GameVersion = "Football Manager 2019 - v" + gameContext.Context.GameVersion + " " + dataModel;
                    StatusMessage = LanguageText.GetText("/MainWindow/Common/GameLoaded/@Name");
                }
                else
                {
                    SaveGameDetails = string.Empty;
                    GameVersion = string.Empty;
                    StatusMessage = string.Empty;
                }
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
            }
        }

        /// <summary>
        /// Clears the search manager, then cancels, disposes and drops the shared cancellation
        /// source. A second call finds a null source and only clears the search manager again.
        /// Errors are logged at debug level only.
        /// </summary>
        private void StopAllWorkersAndThreads()
        {
            try
            {
                simpleSearchManager?.Clear();

                backgroundThreadsCancellationToken?.Cancel();
                backgroundThreadsCancellationToken?.Dispose();
                backgroundThreadsCancellationToken = null;
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Debug(e);
            }
        }

        /// <summary>
        /// Reads each player's ActualBestPos on a background thread, and returns at once for mobile
        /// game types. obj must box a CancellationToken; any other value makes the unboxing cast
        /// throw.
        /// </summary>
        private void BufferingThread_DoWork(object obj)
        {
            if (gameContext.Status.Header.GameType == ToggleState.FM_MOBILE)
            {
                return;
            }

            var cancellationToken = (CancellationToken)obj;

            // Loops over a copied list, so changes to gameContext.Players during the pass do not
            // affect the iteration.
            List<Player> playersReference = gameContext.Players.ToList();

            gameContext.Players.FindAll(p => p.SearchableNames.Length > 0);
            gameContext.Staff.FindAll(p => p.SearchableNames.Length > 0);
            gameContext.Clubs.FindAll(p => p.SearchableNames.Length > 0);

            foreach (var player in playersReference)
            {
                try
                {
                    // Cancellation is checked once per player, so a request takes effect before
                    // the next player is read.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // When the shared position table exists, the rating is read only while holding
                    // its monitor, with a wait of up to 100 ms. If the lock is not obtained in
                    // time, that player is skipped. Without the table, the rating is read without
                    // locking.
                    if (Scout.GeneralPositions != null)
                    {
                        if (Monitor.TryEnter(Scout.GeneralPositions, 100))
                        {
                            try
                            {
                                var bestPos = player.PlayerRating.ActualBestPos;
                            }
                            finally
                            {
                                Monitor.Exit(Scout.GeneralPositions);
                            }
                        }
                    }
                    else
                    {
                        var bestPos = player.PlayerRating.ActualBestPos;
                    }

                    if (player is not null && player.SearchableNames.Length > 0)
                    {
                        continue;
                    }

                }
                catch (Exception e)
                {
                    // A failure on one player is logged, and the loop moves on to the next player.
                    FrameworkLog.GeneralLogger.Error(e);
                }
            }
        }

        /// <summary>
        /// Returns true only when a game is loaded and the context reports itself neither invalid
        /// nor changed. The diagnostic line is written only in debug mode.
        /// </summary>
        internal bool CheckIfHasValidSaveGame()
        {
            if (gameLoaded)
            {
                if (gameContext.IsInvalidOrChanged())
                {
                    if (AppPaths.Current.DebugMode)
                    {
                        FrameworkLog.DiagnosticsLogger.Debug("SaveGame is not valid or changed");
                    }

                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens one tab for every child of the game context, each through AddItem. A null Children
        /// collection opens nothing. Without a loaded game, the error dialog is shown.
        /// </summary>
        private void CurrentScreen(object obj)
        {
            if (gameLoaded)
            {
                if (gameContext.Children is not null)
                {
                    foreach (var item in gameContext.Children)
                    {
                        AddItem(item);
                    }
                }
            }
            else
            {
                ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
            }
        }

        /// <summary>
        /// The dialog reuses the same advancedSearchViewModel on every call. When the callback's
        /// Item1 is non-null, a results tab is added and selected, and Item1 is added as results of
        /// type Item2. A null Item1 leaves the tabs unchanged.
        /// </summary>
        private void OpenAdvancedSearch()
        {
            if (gameLoaded)
            {
                CacheHolder.Cache.ShowAdvancedSearchDialog(advancedSearchViewModel, result =>
                {
                    if (result.Item1 is not null)
                    {
                        AddAndSelectSearchResultsTab();
                        searchResultsPageViewModel?.AddResults(result.Item2, result.Item1);
                    }
                }, null);

                return;
            }

            ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
        }

        /// <summary>
        /// Opens whether or not a game is loaded, and its result callback does nothing.
        /// </summary>
        private void OpenMassEdit()
        {
            CacheHolder.Cache.ShowMassEditDialog(massEditViewModel, result => { });
        }

        private void ClearSearchText(object obj)
        {
            SearchText = string.Empty;
        }

        private void ShowRetirements()
        {
            if (gameLoaded)
            {
                AddTab(tabItemFactory.CreateTabItem(SlotIndex.Retirements, LanguageText.GetText("/MainWindow/Attributes/RetireDates/@Name"), new RetirementsPageViewModel()));
                return;
            }

            ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
        }

        private void ShowFutureTransfers()
        {
            if (gameLoaded)
            {
                // The future transfers page receives gameContext directly, while the retirements
                // page is built with no arguments.
                AddTab(tabItemFactory.CreateTabItem(SlotIndex.FutureTransfers, LanguageText.GetText("/MainWindow/Attributes/FutureTransfer/@Name"), new FutureTransfersPageViewModel(gameContext)));
                return;
            }

            ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
        }

        private void ShowPresetManager()
        {
            if (gameLoaded)
            {
                CacheHolder.Cache.ShowPresetManagerDialog();
                return;
            }

            ErrorDialogs.ShowTitledWithType("FMRTE", "First you have to press the Load Game Button!", DialogButtons.Ok);
        }

        /// <summary>
        /// Rebuilds favorites first and then shortlists from the current context. Both menu view
        /// models must already be assigned.
        /// </summary>
        private void RebuildMenus()
        {
            favoritesMenuViewModel.Rebuild(gameContext);
            shortlistsMenuViewModel.Rebuild(gameContext);
        }

        private static void OpenHomePage()
        {
            BrowserLauncher.OpenPath("https://www.editor-home.example");
        }

        private static void OpenForums()
        {
            BrowserLauncher.OpenPath("https://www.editor-home.example/forums");
        }

        private static void OpenDiscord()
        {
            BrowserLauncher.OpenPath("https://www.editor-home.example/discord");
        }

        /// <summary>
        /// Matches the DoWork signature, but only queues the update check and the license check on
        /// the thread pool. It returns without awaiting either, so neither their results nor their
        /// exceptions reach the worker.
        /// </summary>
        private static void RunStartupTasks(object sender, DoWorkEventArgs e)
        {
            Task.Run(() => UpdateChecker.TryLaunchUpdater(false, null));
            Task.Run(() => FrameworkHost.GetHost().CheckLicense());
        }

        /// <summary>
        /// The dialog result is ignored. The main window closes only under a classic desktop
        /// lifetime; otherwise nothing happens.
        /// </summary>
        private static void CloseMainWindow(DialogOptions result)
        {
            if (Application.Current.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime lifetime)
            {
                lifetime.MainWindow.Close();
            }
        }

        /// <summary>
        /// Maps an error to one dialog, checked in this order. Error code 5 gets an explanatory
        /// dialog with a read-more option. A version mismatch shows its message and, in debug mode,
        /// also starts a process scan. Any other GameException shows its message, and anything else
        /// gets the generic unexpected-error dialog. If showing a dialog throws, that error is
        /// logged and the generic dialog appears. The finally block logs the original exception on
        /// every path, including the early returns.
        /// </summary>
        private void HandleException(Exception exp)
        {
            try
            {
                if (exp is ErrorCodeException wsa)
                {
                    if (wsa.ErrorCode == 5)
                    {
                        var message = "This version of FM 2020 added some protections that prevent tools like FMRTE from accessing the game.";
                        message += $"{Environment.NewLine}";
                        message += $"{Environment.NewLine}";
                        message += "There is a workaround for this, click `Read more` to get more details.";
                        // The browser opens only when the dialog's result has ShowCancelButton
                        // false; any other result just closes the dialog.
                        ErrorDialogs.ShowDialogWithButtons("Error", message, string.Empty, DialogButtons.OkCancel, "Ok", "Read more", (result) => {
                            if (!result.ShowCancelButton)
                            {
                                BrowserLauncher.OpenPath("https://www.editor-home.example/blogs/entry/3-macos-unable-to-open-process/");
                            }
                        });
                        return;
                    }
                }

                if (exp is VersionMismatchException swe)
                {
                    if (AppPaths.Current.DebugMode)
                    {
                        Task.Run(() => ProcessScanner.ScanProcesses());
                    }
                    ErrorDialogs.ShowTitledWithType("Error", swe.Message, DialogButtons.Ok);
                    return;
                }

                if (exp is GameException wse)
                {
                    ErrorDialogs.ShowTitledWithType("Error", wse.Message, DialogButtons.Ok);
                }
                else
                {
                    ErrorDialogs.ShowUnexpectedError();
                }
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
                ErrorDialogs.ShowUnexpectedError();
            }
            finally
            {
                FrameworkLog.GeneralLogger.Error(exp);
            }
        }
    }
}
