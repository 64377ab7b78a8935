using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using DordaNix.Pages.Search;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.Favorites;
using Norvatec.Mvvm.ViewModels.MassEdit;
using Norvatec.Mvvm.ViewModels.Shortlists;

namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// The main window's set-up, its commands and the load of the game.
    /// </summary>
    partial class MainWindowViewModel
    {
        public MainWindowViewModel(IDispatcher dispatcher, ITabItemFactory tabItemFactory)
        {
            this.dispatcher = dispatcher;
            this.tabItemFactory = tabItemFactory;
            gameLoader = CreateGameLoader();
            gameLoader.SaveGameChanged += GameLoader_SaveGameChanged;
            loadingOptions = new LaunchOptions();
            var searcher = new EntitySearcher();
            searcher.ResultsFound += SimpleSearchManager_EventOnSearchFinisihed;
            simpleSearchManager = searcher;
            freezerManager = FreezeManager.GetInstance();

            FmrteHeaderViewModel = new FmrteHeaderViewModel();
            FmrteHeaderViewModel.SubTitlePressed += FmrteHeaderViewModel_SubTitlePressed;
            Favorites = new FavoritesMenuViewModel();
            Favorites.ItemPressed += Favorites_ItemPressed;
            Shortlists = new ShortlistsMenuViewModel();
            Shortlists.ItemPressed += Shortlists_ItemPressed;
            SelectedTabChanged += MainWindowViewModel_SelectedTabChanged;
            TabRemoved += MainWindowViewModel_TabRemoved;
            ClickEventHub.ItemClicked += OnItemClicked;
            ClickEventHub.ItemsClicked += OnItemsClicked;
            advancedSearchViewModel = new AdvancedSearchViewModel();
            massEditViewModel = new MassEditViewModel();

            LoadGameCommand = new RelayCommand(LoadGame, true);
            RemoveTabCommand = new RelayCommand(CloseTab, true);
            SaveChangesCommand = new RelayCommand(SaveChangesCommandHandler, true);
            ReloadPageCommand = new RelayCommand(ReloadPageCommandHandler, true);
            ClearSearchTextCommand = new RelayCommand(ClearSearchText, true);
            FmrteSettingsCommand = new RelayCommand(AddFmrteSettingsTab, true);
            ShowPresetManagerCommand = new RelayCommand(ShowPresetManager, true);
            CurrentScreenCommand = new RelayCommand(CurrentScreen, true);
            ShowRetirementsCommand = new RelayCommand(ShowRetirements, true);
            ShowFutureTransfersCommand = new RelayCommand(ShowFutureTransfers, true);
            OpenAdvancedSearchCommand = new RelayCommand(OpenAdvancedSearch, true);
            OpenMassEditCommand = new RelayCommand(OpenMassEdit, true);
            AboutFmrteCommand = new RelayCommand(() => AddAboutFmrteTab(true), true);
            VisitHomePageCommand = new RelayCommand(OpenHomePage, true);
            OnlineHelpCommand = new RelayCommand(OpenForums, true);
            OpenDiscordCommand = new RelayCommand(OpenDiscord, true);

            checkForUpdatesWorker = new BackgroundWorker();
            checkForUpdatesWorker.DoWork += RunStartupTasks;
            checkForUpdatesWorker.RunWorkerAsync();

            WindowTitle = "Football Manager - Real Time Editor " + BuildInfo.AppVersion;
            AddAboutFmrteTab(false);
        }

        /// <summary>
        /// Reads the game on a worker while the loading dialog shows; the status bar, the menus and
        /// the quick search then follow the loaded game, and the freezer and the name buffer start.
        /// A failure is shown to the user.
        /// </summary>
        private void LoadGame()
        {
            lock (loadingWindowLock)
            {
                if (isLoadingGameData)
                {
                    return;
                }
                IsLoadingGameData = true;
            }

            StopAllWorkersAndThreads();
            new Thread(() =>
            {
                IGameEntity game = null;
                Exception failure = null;
                try
                {
                    game = gameLoader.LoadGame(loadingOptions);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }

                dispatcher.InvokeAsync(() =>
                {
                    IsLoadingGameData = false;
                    if (failure != null)
                    {
                        UnloadGameData();
                        HandleException(failure);
                        return;
                    }
                    OnGameLoaded(game);
                });
            }) { IsBackground = true }.Start();
        }

        private void OnGameLoaded(IGameEntity game)
        {
            gameContext = game;
            gameLoaded = game != null && game.Players.Count > 0;
            GameSession.SetGame(gameLoaded ? game : null);
            advancedSearchViewModel.SetGameContext(gameLoaded ? game : null);
            massEditViewModel.SetGameContext(gameLoaded ? game : null);
            // The presets that the favourites menu runs find their targets in the loaded game.
            Norvatec.Framework.Presets.PresetManager.GetInstance().GameContext = gameLoaded ? (GameContext)game : null;
            if (!gameLoaded)
            {
                UpdateSaveGameStats();
                return;
            }

            currentSaveGameId = game.Depth;
            RebuildMenus();
            UpdateSaveGameStats();

            backgroundThreadsCancellationToken = new CancellationTokenSource();
            CancellationToken token = backgroundThreadsCancellationToken.Token;
            new Thread(BufferingThread_DoWork) { IsBackground = true }.Start(token);
            new Thread(() => RunFreezer(token)) { IsBackground = true }.Start();
        }

        /// <summary>Applies the frozen players and staff again every second until cancelled.</summary>
        private void RunFreezer(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    freezerManager.LoadPlayerSnapshots(token);
                    freezerManager.LoadStaffSnapshots(token);
                }
                catch (Exception e)
                {
                    FrameworkLog.GeneralLogger.Error(e);
                }
                token.WaitHandle.WaitOne(1000);
            }
        }

        /// <summary>
        /// Forgets the loaded game: the workers stop, the game's pages close and the status bar
        /// empties.
        /// </summary>
        private void UnloadGameData()
        {
            StopAllWorkersAndThreads();
            gameLoaded = false;
            gameContext = null;
            GameSession.SetGame(null);
            dispatcher.InvokeAsync(() =>
            {
                searchResultsPageViewModel = null;
                foreach (ITabItem tab in Tabs.OfType<ITabItem>().Where(t => t.Tag is not Type).ToList())
                {
                    RemoveTab(tab);
                }
                UpdateSaveGameStats();
            });
        }

        /// <summary>
        /// The quick search's results go to one tab, made once and shown again for each search.
        /// </summary>
        private void AddAndSelectSearchResultsTab()
        {
            ITabItem tab = Tabs.OfType<ITabItem>().FirstOrDefault(t => t.Content is SearchResultsPage);
            if (tab == null || searchResultsPageViewModel == null)
            {
                searchResultsPageViewModel = new SearchResultsPageViewModel(tabItemFactory);
                tab = tabItemFactory.CreateTabItem(SlotIndex.SearchResults, LanguageText.GetText("/MainWindow/SearchScreen/@Name"), new SearchResultsPage { DataContext = searchResultsPageViewModel });
                AddTab(tab);
            }
            else
            {
                searchResultsPageViewModel.Clear();
            }
            CurrentTab = tab;
        }
    }
}
