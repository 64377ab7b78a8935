using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using DordaNix.Views;
using DordaNix.Views.AdvancedSearch;
using DordaNix.Views.MassEdit;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.MassEdit;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Mvvm.Enums.Search;

namespace DordaNix.Tests
{
    /// <summary>The advanced search, the object picker and the mass edit, on the example save read through the program's loader.</summary>
    public class Search22ScreenTests
    {
        /// <summary>
        /// Stands in for the dialogs: the advanced search is answered with its own search, the
        /// picker with its first result for Term, the file dialogs with Path.
        /// </summary>
        public class Dialogs : DispatchProxy
        {
            internal static string Term;
            internal static string Path;
            internal static Action<AdvancedSearchViewModel> Narrow;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                switch (method.Name)
                {
                    case "ShowAdvancedSearchDialog":
                        var search = (AdvancedSearchViewModel)args[0];
                        Narrow?.Invoke(search);
                        ((Action<(object, Type)>)args[1])(search.DoSearch());
                        break;
                    case "ShowSearchItemsDialog":
                        var picker = (SearchItemsViewModel)args[0];
                        picker.SearchTerm = Term;
                        picker.SearchNames();
                        ((Action<SearchItemResultViewModel>)args[1])(picker.Items.First(i => i.Object != null));
                        break;
                    case "ShowSaveFileDialog":
                        ((Action<string>)args[4])(Path);
                        break;
                    case "ShowOpenFileDialog":
                        ((Action<string[]>)args[3])(new[] { Path });
                        break;
                }
                return method.ReturnType == typeof(string) ? "dialog" : null;
            }
        }

        private static IGameEntity LoadGame(FileStream file)
        {
            FrameworkLog.Initialize(false);
            CacheHolder.Cache = DispatchProxy.Create<IDialogService, Dialogs>();
            ErrorDialogs.Dialog(DispatchProxy.Create<IDialogService2, Dialogs>());
            string data = System.IO.Path.Combine(AppContext.BaseDirectory, "example-game.txt");
            return GameImages.Load(new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(File.ReadAllLines(data)), file);
        }

        /// <summary>The stand-in lays out no birth dates, so every age is the game's year.</summary>
        private static void AllAges(AdvancedSearchViewModel search)
        {
            search.PlayersAdvancedSearch.General.Age.Higher = 3000;
            search.StaffMembersAdvancedSearch.General.Age.Higher = 3000;
        }

        private static string[] FirstNames(object results) =>
            ((System.Collections.IEnumerable)results).Cast<Person>().Select(p => p.SearchableNames.Split(' ')[0]).OrderBy(n => n).ToArray();

        /// <summary>
        /// The advanced search opens on its players tab; each panel narrows the players, and the
        /// staff and club tabs search their own kinds.
        /// </summary>
        [AvaloniaFact]
        public void AdvancedSearchNarrowsPlayersStaffAndClubsByTheirFilters()
        {
            using FileStream file = GameImages.TempImage();
            var search = new AdvancedSearchViewModel();
            search.SetGameContext(LoadGame(file));
            var view = new AdvancedSearchView { DataContext = search };
            var window = new Window { Content = view };
            window.Show();
            AllAges(search);

            Assert.Equal(3, ((System.Collections.IList)search.DoSearch().search).Count);
            search.PlayersAdvancedSearch.General.CurrentAbility.Lower = 100;
            Assert.Equal(new[] { "Ana", "Samuel" }, FirstNames(search.DoSearch().search));
            search.PlayersAdvancedSearch.General.Name = "Eze";
            Assert.Equal(typeof(Player), search.DoSearch().resultType);
            Assert.Single((System.Collections.IList)search.DoSearch().search);

            view.FindControl<TabControl>("tabControl").SelectedIndex = 1;
            search.StaffMembersAdvancedSearch.General.Name = "Grace";
            var (staff, staffType) = search.DoSearch();
            Assert.Equal(typeof(Staff), staffType);
            Assert.Equal(new[] { "Grace" }, FirstNames(staff));
            search.StaffMembersAdvancedSearch.General.Name = "";
            search.StaffMembersAdvancedSearch.General.IsFemale = false;
            Assert.Equal(new[] { "Bruno", "Grace" }, FirstNames(search.DoSearch().search));

            view.FindControl<TabControl>("tabControl").SelectedIndex = 2;
            search.ClubsAdvancedSearch.Overview.Name = "River";
            Assert.Equal("Riverside Athletic", Assert.Single(((System.Collections.IEnumerable)search.DoSearch().search).Cast<Club>()).Name);
            window.Close();
        }

        /// <summary>
        /// The object picker finds each kind by name in its own view; from the player search it
        /// picks a club's team, which the search then shows (the stand-in lays out no squads, so
        /// what the team then narrows is not tried here).
        /// </summary>
        [AvaloniaFact]
        public void ObjectPickerFindsEachKindAndAPickedClubNarrowsThePlayerSearch()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            foreach (var (type, term, found) in new[] { (SearchItemType.Players, "Ana", "Ana Lindqvist"), (SearchItemType.Staff, "Bruno", "Bruno Okafor"), (SearchItemType.Teams, "HAR", "HAR"), (SearchItemType.Nations, "Swe", "Sweden"), (SearchItemType.Competition, "Premier", "Premier Division") })
            {
                var picker = new SearchItemsViewModel(game, type) { SearchTerm = term };
                var window = new Window { Content = new SearchItemsView { DataContext = picker } };
                window.Show();
                picker.SearchCommand.Execute(null);
                Assert.True(picker.Items.Count == 1, type + " " + picker.Items.Count);
                Assert.Contains(found, picker.Items[0].ObjectName);
                window.Close();
            }

            var search = new AdvancedSearchViewModel();
            search.SetGameContext(game);
            AllAges(search);
            Dialogs.Term = "RIV";
            search.PlayersAdvancedSearch.General.SelectTeamCommand.Execute(null);
            Assert.Equal("RIV", search.PlayersAdvancedSearch.General.TeamName);
        }

        /// <summary>
        /// The mass edit's filter picks the players through the advanced search; applying a new
        /// current ability to them is refused without a licence, and with no players chosen
        /// nothing is applied.
        /// </summary>
        [AvaloniaFact]
        public void MassEditAppliesToTheFilteredPlayersAndTheWriteIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            var massEdit = new MassEditViewModel();
            massEdit.SetGameContext(game);
            var window = new Window { Content = new MassEditView { DataContext = massEdit } };
            window.Show();
            Assert.False(massEdit.Execute());

            Dialogs.Narrow = s => { AllAges(s); s.PlayersAdvancedSearch.General.Name = "Ana"; };
            massEdit.FilterCommand.Execute(null);
            Dialogs.Narrow = null;
            Assert.Equal("1 players", massEdit.FilterDescription);
            massEdit.PlayersMassEdit.General.CurrentAbility.Value = 170;
            Assert.True(massEdit.Execute());

            Assert.Equal(120, game.Players.Single(p => p.SearchableNames.StartsWith("Ana")).CurrentAbility);
            window.Close();
        }

        /// <summary>
        /// The search's filters and the mass edit's values are saved to the file the user picks
        /// and read back by the one shared piece; Reset clears them.
        /// </summary>
        [AvaloniaFact]
        public void FiltersAndMassEditValuesAreSavedToAFileAndLoadedBack()
        {
            using FileStream file = GameImages.TempImage();
            LoadGame(file);
            Dialogs.Path = System.IO.Path.GetTempFileName();
            try
            {
                var search = new AdvancedSearchViewModel();
                search.PlayersAdvancedSearch.General.Name = "Ana";
                search.SaveCommand.Execute(null);
                search.ResetCommand.Execute(null);
                Assert.Equal(string.Empty, search.PlayersAdvancedSearch.General.Name);
                search.LoadCommand.Execute(null);
                Assert.Equal("Ana", search.PlayersAdvancedSearch.General.Name);

                var massEdit = new MassEditViewModel { SelectedTabIndex = 2 };
                massEdit.ClubsMassEdit.Overview.Reputation.Value = 5000;
                massEdit.SaveCommand.Execute(null);
                massEdit.ClubsMassEdit.Overview.Reputation.Value = 1;
                massEdit.LoadCommand.Execute(null);
                Assert.Equal(5000, massEdit.ClubsMassEdit.Overview.Reputation.Value);
            }
            finally
            {
                File.Delete(Dialogs.Path);
            }
        }

        /// <summary>
        /// The quick search's results open in the results page's grids, as the main window joins
        /// them: a search for the stand-in's injury and an empty search list their kinds, and each
        /// kind the stand-in lays out none of (shown over a player's record) has its name column.
        /// </summary>
        [AvaloniaFact]
        public void QuickSearchListsEveryKindInAGridWithItsColumns()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            GameSession.SetGame(game);
            AppPaths.Current.ColumnsSettingsCollection.SetDefaultValuesIfEmptyOrInvalid();
            var page = new SearchResultsPageViewModel(new DordaNix.Factories.TabItemFactory());
            var window = new Window { Content = new DordaNix.Pages.Search.SearchResultsPage { DataContext = page } };
            window.Show();
            var searcher = new EntitySearcher();
            searcher.ResultsFound += page.AddResults;
            void Search(string text, int kinds)
            {
                page.Clear();
                searcher.StartSearch(text);
                for (var wait = 0; wait < 500 && page.SearchTabs.Count < kinds; wait++)
                {
                    Thread.Sleep(10);
                    Avalonia.Threading.Dispatcher.UIThread.RunJobs();
                }
            }

            Search("Strain", 1);
            var injuries = (DordaNix.Controls.FmrteDataGrid)Assert.Single(page.SearchTabs).Content;
            Assert.Equal("Hamstring Strain", Assert.IsType<Injury>(Assert.Single(injuries.ItemsSource.Cast<object>())).Name);
            Search(string.Empty, 9);
            Assert.Equal(9, page.SearchTabs.Count);

            Address record = game.Players[0].Address;
            foreach (BaseObject found in new BaseObject[] { new Award(record, game), new MediaSource(record, game), new Weather(record, game) })
                page.AddResults(found.GetType(), new List<BaseObject> { found });
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal(12, page.SearchTabs.Count);
            Assert.All(page.SearchTabs, tab => Assert.True(((DordaNix.Controls.FmrteDataGrid)tab.Content).Columns.Any(c => c.SortMemberPath.EndsWith("Name")), tab.Header + ": " + string.Join(",", ((DordaNix.Controls.FmrteDataGrid)tab.Content).Columns.Select(c => c.SortMemberPath))));
            window.Close();
        }

        /// <summary>A player whose relation records, of the given types, lie 40 bytes apart from 0x3000.</summary>
        private static (Player Player, ArrayMemory Memory) PlayerWithRelations(params Norvatec.Framework.GameObjects.Relations.Enums.RelationType[] types)
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var player = new Player((Address)0x1000, new GameContext(new TestPlatform(memory), memory));
            var table = new GameIdTable();
            Address information = 0x2000, header = information + (int)table.PersonInformationFields.Relations, first = 0x3000;
            memory.WritePointer(information, player.RecordAddress + table.PersonFields.Information.Resolve(player));
            memory.WritePointer(first, header);
            memory.WritePointer(first + types.Length * 40, header + memory.PointerSize);
            for (var index = 0; index < types.Length; index++)
                memory.WriteByte((byte)types[index], first + index * 40 + table.RelationOffsets.DataType);
            return (player, memory);
        }

        [AvaloniaFact]
        public void RelationCriteriaNarrowThePlayersAndEachNeedsItsOwnRelation()
        {
            var (player, _) = PlayerWithRelations(Norvatec.Framework.GameObjects.Relations.Enums.RelationType.FormedAtClub, Norvatec.Framework.GameObjects.Relations.Enums.RelationType.LikesClub);
            var filter = new Norvatec.Mvvm.ViewModels.AdvancedSearch.Common.SearchPersonRelationsViewModel<Player>();
            new Window { Content = new DordaNix.Views.AdvancedSearch.Common.SearchRelationsView { DataContext = filter } }.Show();
            Assert.Single(filter.Filter(new[] { player }));

            filter.IncreaseAttributesCommand.Execute(null);
            filter.Items[0].SelectedType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType.FormedAtClub;
            Assert.Single(filter.Filter(new[] { player }));
            // A second formed-at-club criterion needs a second such relation.
            filter.IncreaseAttributesCommand.Execute(null);
            filter.Items[1].SelectedType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType.FormedAtClub;
            Assert.Empty(filter.Filter(new[] { player }));

            filter.SelectedItem = filter.Items[1];
            filter.DecreaseAttributesCommand.Execute(null);
            Assert.Single(filter.Filter(new[] { player }));
        }

        [Fact]
        public void RelationLevelMatchesWithinTheRangeBoundsIncluded()
        {
            var (player, memory) = PlayerWithRelations(Norvatec.Framework.GameObjects.Relations.Enums.RelationType.LikesClub);
            var criterion = new Norvatec.Mvvm.ViewModels.AdvancedSearch.Common.SearchRelationItemViewModel(null, true)
            {
                SelectedType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType.LikesClub,
                Value = new RangeValues(10, 50)
            };
            var relation = player.Information.Relations[0];

            foreach (var (level, matches) in new[] { (9, false), (10, true), (50, true), (51, false) })
            {
                memory.WriteByte((byte)level, (Address)0x3000 + FieldOffsets2.RelationOffsets.Level);
                Assert.Equal(matches, criterion.Matches(relation));
            }
        }
    }
}
