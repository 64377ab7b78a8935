using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using DordaNix.Pages;
using DordaNix.Views.Competitions;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.Competitions;
using Norvatec.Mvvm.ViewModels.Competitions.Stages;
using Norvatec.Mvvm.ViewModels.Nations;

namespace DordaNix.Tests
{
    /// <summary>The competition and nation pages, on a game image read through the program's loader.</summary>
    public class Comp20ScreenTests : IDisposable
    {
        public void Dispose() => GameSession.SetGame(null);

        private static IGameEntity LoadGame(FileStream file)
        {
            FrameworkLog.Initialize(false);
            // What the settings load does for the grids' columns.
            AppPaths.Current.ColumnsSettingsCollection.SetDefaultValuesIfEmptyOrInvalid();
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "nation | SWE | Sweden",
                "competition | PL | Premier Division | ENG", "club | HAR | Harbour Town | PL",
                "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 178", "staff | Bruno | Okafor | ENG | HAR"
            });
            IGameEntity game = GameImages.Load(builder, file);
            // What the main window does with a loaded game.
            GameSession.SetGame(game);
            return game;
        }

        /// <summary>
        /// The page that the main window opens for a competition shows its information tab, whose
        /// view model reads the competition; an edited reputation is saved through the page and
        /// refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void CompetitionPageShowsItsInformationAndASavedEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            League league = Assert.Single(LoadGame(file).Competitions);
            var viewModel = new CompetitionPageViewModel(league);
            var window = new Window { Content = new CompetitionPage { DataContext = viewModel } };
            window.Show();

            Assert.Equal("Premier Division", viewModel.Information.Name);
            Assert.False(viewModel.ShowPrizeMoney);
            short reputation = league.Reputation;
            viewModel.Information.Reputation = (short)(reputation + 50);
            viewModel.SaveCurrentTab();

            Assert.Equal(reputation, league.Reputation);
            window.Close();
        }

        /// <summary>
        /// The nation page's information tab reads the nation into its overview and lists; a saved
        /// edit is refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void NationPageShowsItsInformationAndASavedEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Nation sweden = Assert.Single(LoadGame(file).Nations, n => n.Name == "Sweden");
            var viewModel = new NationPageViewModel(sweden);
            var window = new Window { Content = new NationPage { DataContext = viewModel } };
            window.Show();

            OverviewViewModel overview = viewModel.Information.Overview;
            Assert.Equal(("Sweden", sweden.ID), (overview.Name, overview.Id));
            int points = sweden.FIFAScore;
            overview.FIFAPoints = points + 100;
            viewModel.SaveCurrentTab();

            Assert.Equal(points, sweden.FIFAScore);
            window.Close();
        }

        /// <summary>
        /// The nation page declares a tab for each view model that its page view model holds; each
        /// opens and loads, and the match preparation tab hides while its view model is null.
        /// </summary>
        [AvaloniaFact]
        public void NationPageOpensEveryTabItsViewModelHolds()
        {
            using FileStream file = GameImages.TempImage();
            Nation sweden = Assert.Single(LoadGame(file).Nations, n => n.Name == "Sweden");
            var viewModel = new NationPageViewModel(sweden);
            var page = new NationPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();

            var contexts = new List<object>();
            foreach (TabItem tab in viewModel.Tabs.ToList())
            {
                viewModel.CurrentTab = tab;
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();
                contexts.Add(((Control)tab.Content).DataContext);
            }
            Assert.Equal(new object[] { viewModel.Information, viewModel.TacticalAttributes, viewModel.TeamsPlayers, viewModel.StaffMembers, null, viewModel.KitsAndColours, viewModel.Relations }, contexts);
            Assert.Equal(viewModel.ShowMatchPreparation, viewModel.Tabs.Cast<TabItem>().ElementAt(4).IsVisible);
            Assert.Equal(sweden.Teams.Count, viewModel.TeamsPlayers.Teams.Count);
            window.Close();
        }

        /// <summary>
        /// The stages view opens over the stages of a loaded competition, with the stage views it
        /// shows (group, cup, tie) loading their markup; no stage is selected before LoadView.
        /// </summary>
        [AvaloniaFact]
        public void StagesViewOpensOverALoadedCompetition()
        {
            using FileStream file = GameImages.TempImage();
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "nation | SWE | Sweden",
                "competition | PL | Premier Division | ENG", "club | HAR | Harbour Town | PL",
                "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 178", "staff | Bruno | Okafor | ENG | HAR"
            });
            League league = Assert.Single(GameImages.Load(builder, file).Competitions);
            var view = new StagesView { DataContext = new StagesViewModel(league) };
            var window = new Window { Content = new StackPanel { Children = { view, new GroupStageView(), new CupStageView(), new TieDetailsView() } } };
            window.Show();

            var content = view.GetLogicalDescendants().OfType<ContentControl>().Single(x => x.Name == "contentControl");
            Assert.Null(content.Content);
            window.Close();
        }

        /// <summary>
        /// The VAR settings view lists every VAR type; the date and TV settings show only with custom
        /// settings on and a type other than no VAR.
        /// </summary>
        [AvaloniaFact]
        public void VarSettingsShowTheirDetailsOnlyForCustomSettingsWithVar()
        {
            var viewModel = new VarSettingsViewModel(null);
            var window = new Window { Content = new VarSettingsView { DataContext = viewModel } };
            window.Show();

            Assert.Equal(Enum.GetValues<VarType>(), viewModel.AvailableVarTypes);
            viewModel.VarType = VarType.RemoteReview;
            Assert.False(viewModel.ShowVarSettings);
            viewModel.EnableCustomVarSettings = true;
            Assert.True(viewModel.ShowVarSettings);
            viewModel.VarType = VarType.NoVar;
            Assert.False(viewModel.ShowVarSettings);
            window.Close();
        }
    }
}
