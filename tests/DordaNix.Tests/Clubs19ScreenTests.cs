using System.Diagnostics;
using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using DordaNix.Controls;
using DordaNix.Pages;
using DordaNix.Views.Clubs.Finances;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Clubs.Finances;
using Norvatec.Mvvm.ViewModels.Stadiums;
using Norvatec.Mvvm.ViewModels.Teams.Kits;

namespace DordaNix.Tests
{
    /// <summary>The club and stadium pages, on a game image read through the program's loader.</summary>
    public class Clubs19ScreenTests : IDisposable
    {
        public void Dispose() => GameSession.SetGame(null);

        private static IGameEntity LoadGame(FileStream file)
        {
            FrameworkLog.Initialize(false);
            // What the settings load does for the grids' columns.
            AppPaths.Current.ColumnsSettingsCollection.SetDefaultValuesIfEmptyOrInvalid();
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "competition | PL | Premier Division | ENG",
                "club | HAR | Harbour Town | PL", "club | RIV | Riverside Athletic | PL",
                "player | Tom | Hargreaves | ENG | HAR | 95 | 110 | 185", "staff | Bruno | Okafor | ENG | HAR"
            });
            IGameEntity game = GameImages.Load(builder, file);
            // What the main window does with a loaded game.
            GameSession.SetGame(game);
            return game;
        }

        /// <summary>
        /// The page that the main window opens for a club shows its information read from the
        /// game; every tab that the page's view model holds opens and loads; an edited value is
        /// saved through the page and refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void ClubPageOpensEveryTabAndASavedEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Club club = Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town");
            var viewModel = new ClubPageViewModel(club);
            var page = new ClubPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();

            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal("Harbour Town", viewModel.Information.ClubName);
            Assert.Contains(page.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Harbour Town");
            foreach (var tab in viewModel.Tabs.ToList())
            {
                viewModel.CurrentTab = tab;
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            }
            // Each tab loaded from the club: its teams (with their players and staff) as the game lays them out.
            Assert.Equal(club.Teams.Count, viewModel.TeamsPlayers.Teams.Count);
            Assert.Equal(club.Teams.Count, viewModel.Information.TeamsOverview.Teams.Count);
            Assert.NotNull(viewModel.StaffMembers.StaffMembers);

            viewModel.CurrentTab = viewModel.Tabs.First();
            int founded = club.YearFounded;
            viewModel.Information.YearFounded = founded + 7;
            viewModel.SaveCurrentTab();
            Assert.Equal(founded, club.YearFounded);
            window.Close();
        }

        /// <summary>
        /// The club page hides the tabs whose view model it leaves null (a club without ownership
        /// or stadium moves), and shows those it holds.
        /// </summary>
        [AvaloniaFact]
        public void ClubPageHidesTheTabsItHoldsNoViewModelFor()
        {
            using FileStream file = GameImages.TempImage();
            Club club = Assert.Single(LoadGame(file).Clubs, c => c.Name == "Riverside Athletic");
            var viewModel = new ClubPageViewModel(club);
            var page = new ClubPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();

            var tabs = page.GetVisualDescendants().OfType<FmrteTabItem>().ToList();
            Assert.Equal(viewModel.HasStadiumMoves, tabs.Single(t => t.Content is Views.Clubs.StadiumMovesView).IsVisible);
            Assert.Equal(viewModel.ShowFinances, tabs.Single(t => t.Content is Views.Clubs.FinancesView).IsVisible);
            Assert.True(tabs.Single(t => t.Content is Views.Clubs.InformationView).IsVisible);
            window.Close();
        }

        /// <summary>
        /// The page that the main window opens for a stadium shows its information, standings and
        /// capacity changes; a saved edit is refused without a licence. The image lays out no
        /// stadium, so the stadium record lies over an empty part of the image.
        /// </summary>
        [AvaloniaFact]
        public void StadiumPageOpensItsTabsAndASavedEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            var stadium = new Stadium(Assert.Single(game.Clubs, c => c.Name == "Harbour Town").Address + 0x100000, game);
            var viewModel = new StadiumPageViewModel(stadium);
            var page = new StadiumPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();

            foreach (var tab in viewModel.Tabs.ToList())
            {
                viewModel.CurrentTab = tab;
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            }
            viewModel.CurrentTab = viewModel.Tabs.First();
            int capacity = stadium.Capacity;
            viewModel.Information.Capacity = capacity + 500;
            viewModel.SaveCurrentTab();
            Assert.Equal(capacity, stadium.Capacity);
            window.Close();
        }
    

        /// <summary>
        /// The club page's players tab, TeamsPlayersView over the page's TeamsPlayersViewModel, lists
        /// the club's teams and binds its grid to the selected team's players; the list's actions
        /// count the selected rows, or the whole list with Apply to all. (The image lays the club's
        /// teams out in the game's team list, not in the club's own, so they are taken from there.)
        /// </summary>
        [AvaloniaFact]
        public void TeamsPlayersViewListsTheTeamsAndCountsTheSelection()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            Club club = Assert.Single(game.Clubs, c => c.Name == "Harbour Town");
            var players = new Norvatec.Mvvm.ViewModels.Teams.TeamsPlayersViewModel(game.Teams.Where(t => t.ClubAddress == club.Address));
            var view = new Views.Teams.TeamsPlayersView { DataContext = players };
            var window = new Window { Content = view };
            window.Show();

            players.LoadView();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Same(players.Teams.First(), players.SelectedTeam);
            Assert.Same(players.Items, view.dataGrid.ItemsSource);
            Assert.Equal(0, players.NumberOfItemsToChange);
            players.SelectedItems = new List<Player> { Assert.Single(game.Players, p => p.DisplayedName == "Tom Hargreaves") };
            Assert.Equal(1, players.NumberOfItemsToChange);
            players.ApplyToAll = true;
            Assert.Equal(players.Items.Count, players.NumberOfItemsToChange);
            players.ApplyToAll = false;
            window.Close();
        }

        /// <summary>The loans screen opens over a club's loans (the stand-in lays out none).</summary>
        [AvaloniaFact]
        public void LoansViewOpensOverAClub()
        {
            using FileStream file = GameImages.TempImage();
            var viewModel = new LoansViewModel(Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town"));
            viewModel.LoadView();
            var window = new Window { Content = new LoansView { DataContext = viewModel } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Empty(viewModel.Items);
            Assert.Null(viewModel.SelectedItem);
            Assert.NotNull(window.GetVisualDescendants().OfType<DataGrid>().FirstOrDefault(g => g.Name == "dataGrid"));
        }

        /// <summary>The supporters screen loads its profile and its distribution from the club.</summary>
        [AvaloniaFact]
        public void SupportersLoadFromAClub()
        {
            using FileStream file = GameImages.TempImage();
            var viewModel = new SupportersViewModel(Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town"));
            viewModel.LoadView();
            Assert.NotNull(viewModel.SupportersProfile);
            Assert.Equal(viewModel.SupportersProfileDistribution.Family + viewModel.SupportersProfileDistribution.Casual
                + viewModel.SupportersProfileDistribution.Core + viewModel.SupportersProfileDistribution.Corporate
                + viewModel.SupportersProfileDistribution.FairWeather + viewModel.SupportersProfileDistribution.Hardcore,
                viewModel.SupportersProfileDistribution.Total);
        }

        /// <summary>A kit number's kits: the first kit is selected, and none when the club has none.</summary>
        [AvaloniaFact]
        public void KitNumberContainerSelectsTheFirstKit()
        {
            using FileStream file = GameImages.TempImage();
            Club club = Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town");
            var container = new KitNumberItemsContainerViewModel(club, default, club.KitsAndColours);
            Assert.Equal(club.KitsAndColours.Count, container.Items.Count);
            Assert.Same(container.Items.FirstOrDefault(), container.SelectedItem);
        }

        /// <summary>The rule of the distribution: its six shares are valid only when they make exactly 100.</summary>
        [Fact]
        public void DistributionIsValidOnlyAtAHundred()
        {
            var distribution = new SupportersProfileDistributionViewModel(null)
            {
                Family = 30, Casual = 20, Core = 20, Corporate = 10, FairWeather = 10, Hardcore = 10
            };
            Assert.True(distribution.IsValid);
            distribution.Hardcore = 9;
            Assert.Equal(99, distribution.Total);
            Assert.False(distribution.IsValid);
            distribution.Hardcore = 11;
            Assert.False(distribution.IsValid);
        }

        /// <summary>
        /// The sponsors and other incomes screen opens over a club's sponsor list (the stand-in lays
        /// out none); the newer finances tabs are built over the same club.
        /// </summary>
        [AvaloniaFact]
        public void SponsorsAndOtherIncomesViewOpensOverAClub()
        {
            using FileStream file = GameImages.TempImage();
            Club club = Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town");
            var viewModel = new SponsorsAndOtherIncomesViewModel(club);
            viewModel.LoadView();
            var window = new Window { Content = new SponsorsAndOtherIncomesView { DataContext = viewModel } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal(club.SponsorsAndOtherIncomes.Count, viewModel.Items.Count);
            Assert.Same(viewModel.Items.FirstOrDefault(), viewModel.SelectedItem);
            Assert.NotNull(window.GetVisualDescendants().OfType<DataGrid>().FirstOrDefault(g => g.Name == "dataGrid"));
            var finances = new Norvatec.Mvvm.ViewModels.Clubs.Finances.FinancesViewModel(club);
            Assert.NotNull(finances.SponsorsAndOtherIncomes);
            Assert.NotNull(finances.IncomeStatementContainer);
            window.Close();
        }

        /// <summary>
        /// The income statement screen opens over a club's finances: one row per income (16) and
        /// expenditure (31) line and the summary's balance and profit, each grid with the columns
        /// its view model sets (the stand-in lays out no previous months, so no month columns).
        /// </summary>
        [AvaloniaFact]
        public void IncomeStatementViewOpensOverAClubsFinances()
        {
            using FileStream file = GameImages.TempImage();
            Club club = Assert.Single(LoadGame(file).Clubs, c => c.Name == "Harbour Town");
            var viewModel = new Norvatec.Mvvm.ViewModels.Clubs.Finances.History.IncomeStatementContainerViewModel(club.Finances);
            viewModel.LoadView();
            var window = new Window { Content = new IncomeStatementContainerView { DataContext = viewModel } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal((16, 31, 2), (viewModel.Income.Items.Count, viewModel.Expenditure.Items.Count, viewModel.MonthlySummary.Items.Count));
            var grids = window.GetVisualDescendants().OfType<FmrteDataGrid>().ToList();
            Assert.Equal(new[] { 1, 5, 5 }, grids.Select(g => g.Columns.Count));
            Assert.False(grids[1].IsReadOnly);
            window.Close();
        }

        /// <summary>
        /// Resetting an income statement zeroes its periods and then sets the wages the game starts
        /// from (a month's 16,000,000, a season's five times that); a period's income lies apart
        /// from its expenditure.
        /// </summary>
        [Fact]
        public void AResetIncomeStatementHoldsOnlyTheStartingWages()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var statement = new IncomeStatement((Address)0x1000, new GameContext(new TestPlatform(memory), memory));
            statement.ThisMonth.Income.Sponsorship = 500;
            statement.ThisMonth.Expenditure.NonFootballCosts = 700;
            Assert.Equal((500L, 700L), (statement.ThisMonth.Income.Sponsorship, statement.ThisMonth.Expenditure.NonFootballCosts));

            statement.Reset();

            Assert.Equal(new[] { 16000000L, 16000000L, 80000000L, 80000000L },
                new[] { statement.ThisMonth, statement.LastMonth, statement.ThisSeason, statement.LastSeason }.Select(p => p.Expenditure.PlayerWages));
            Assert.Equal((0L, 0L), (statement.ThisMonth.Income.Sponsorship, statement.ThisMonth.Expenditure.NonFootballCosts));
        }
    

        /// <summary>
        /// The club vision opens over a loaded club's team; a team without a details record (as
        /// the image lays the teams out) lists no culture items.
        /// </summary>
        [AvaloniaFact]
        public void ClubVisionOpensOverALoadedClubsTeam()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            Club club = Assert.Single(game.Clubs, c => c.Name == "Harbour Town");
            Team team = game.Teams.First(t => t.ClubAddress == club.Address);
            var viewModel = new ClubVisionViewModel(team);
            viewModel.LoadView();
            var window = new Window { Content = new DordaNix.Views.Clubs.ClubVisionView { DataContext = viewModel } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Null(team.TeamDetails);
            Assert.Null(viewModel.Items);
            Assert.Single(window.GetVisualDescendants().OfType<DataGrid>());
            window.Close();
        }

        /// <summary>
        /// A culture item whose type is changed to one that links another kind of record forgets
        /// its link; a type that links nothing unsets the link, and saving writes that back.
        /// </summary>
        [Fact]
        public void ACultureItemsLinkFollowsItsType()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var game = new GameContext(new TestPlatform(memory), memory);
            var item = new ClubCultureItem((Address)0x1000, game)
            {
                Type = ClubCultureItemType.SignPlayersOfNationality, ItemDatabaseIdType = ClubCultureItemDatabaseIdType.Nation, ItemDatabaseId = -1
            };
            var viewModel = new ClubCultureItemViewModel(item);
            Assert.Equal((true, ClubCultureItemDatabaseIdType.Nation), (viewModel.ShowReferencedItem, viewModel.ReferencedItemType));

            viewModel.Type = ClubCultureItemType.FinishAboveClubInTheLeague;
            Assert.Equal((ClubCultureItemDatabaseIdType.Club, -1, ""), (viewModel.ReferencedItemType, viewModel.ReferencedItemDatabaseId, viewModel.ReferencedItemName));
            viewModel.Type = ClubCultureItemType.PlayAttackingFootball;
            viewModel.SaveChanges();

            Assert.False(viewModel.ShowReferencedItem);
            Assert.Equal((ClubCultureItemType.PlayAttackingFootball, ClubCultureItemDatabaseIdType.Unset, (byte)0x7F),
                (item.Type, item.ItemDatabaseIdType, item.UnknownByteItemDatabaseId));
        }

        /// <summary>
        /// The additional staff screen shows a first team's extra staff under its team's type text;
        /// with the club staff columns switched off in the settings it reads nothing.
        /// </summary>
        [AvaloniaFact]
        public void AdditionalStaffShowsUnlessTheClubStaffColumnsAreSwitchedOff()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var game = new GameContext(new TestPlatform(memory), memory);
            var team = new Team((Address)0x1000, game);
            var staff = new FirstTeamAdditionalStaff((Address)0x2000, game) { AdditionalNumberOfCoachingStaff = 3, AdditionalNumberOfScouts = 2 };

            var viewModel = new TeamAdditionalStaffViewModel(staff, team);
            viewModel.LoadView();
            var window = new Window { Content = new DordaNix.Views.Teams.TeamAdditionalStaffView { DataContext = new StaffTeams(viewModel) } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal((team.TeamTypeName, 3, 2), (viewModel.TeamName, viewModel.AdditionalNumberOfCoachingStaff, viewModel.AdditionalNumberOfScouts));
            Assert.Contains(window.GetVisualDescendants().OfType<NumericUpDown>(), n => n.Value == 3);
            window.Close();

            AppPaths.Current.HiddenExtraColumns.Add(ExtraColumnsToLookFor.ClubStaff);
            try
            {
                var hidden = new TeamAdditionalStaffViewModel(staff, team);
                hidden.LoadView();
                Assert.Equal((false, null, 0), (hidden.IsVisible, hidden.TeamName, hidden.AdditionalNumberOfCoachingStaff));
            }
            finally
            {
                AppPaths.Current.HiddenExtraColumns.Remove(ExtraColumnsToLookFor.ClubStaff);
            }
        }

        /// <summary>What the additional staff markup binds: a view model per team.</summary>
        private sealed class StaffTeams(TeamAdditionalStaffViewModel first)
        {
            public TeamAdditionalStaffViewModel FirstTeamBoardStaffAdvised { get; } = first;
        }
    }
}
