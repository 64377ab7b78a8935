using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using DordaNix.Controls;
using DordaNix.Pages;
using DordaNix.ViewModels.Players.Comparison;
using DordaNix.Views.Persons;
using DordaNix.Views.Players.Comparison;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.ViewModels.Menus;
using Norvatec.Mvvm.ViewModels.Persons;
using Norvatec.Mvvm.ViewModels.Players;
using Norvatec.Mvvm.ViewModels.Search;

namespace DordaNix.Tests
{
    /// <summary>The player page and the retirements page, on a game image read through the program's loader.</summary>
    public class Players17ScreenTests : IDisposable
    {
        public void Dispose() => GameSession.SetGame(null);

        private static IGameEntity LoadGame(FileStream file)
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "nation | SWE | Sweden",
                "competition | PL | Premier Division | ENG", "club | HAR | Harbour Town | PL",
                "club | RIV | Riverside Athletic | PL", "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 178",
                "player | Samuel | Eze | ENG | RIV | 140 | 160 | 181"
            });
            // The session holds the loaded game, as the main window's load does; the pages read it.
            IGameEntity game = GameImages.Load(builder, file);
            GameSession.SetGame(game);
            return game;
        }

        /// <summary>
        /// The page that the main window opens for a player shows its information tab, which reads
        /// the player; an edited height is saved through the page and refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void PlayerPageShowsItsInformationAndASavedEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single(p => p.SearchableNames.StartsWith("Ana Lindqvist"));
            var viewModel = new PlayerPageViewModel(ana);
            var window = new Window { Content = new PlayerPage { DataContext = viewModel } };
            window.Show();

            PersonalInformationViewModel info = viewModel.Information.PersonalInformation;
            Assert.Equal(("Ana", (short)178, (short)120), (info.FirstName, info.Height, info.CA));
            info.Height = 190;
            viewModel.SaveCurrentTab();

            Assert.Equal(178, ana.Height);
            window.Close();
        }

        /// <summary>
        /// Each tab the page shows loads its view model when selected; the contract and swap tabs
        /// show for a player with a contract, the national team swap only for a player in one.
        /// </summary>
        [AvaloniaFact]
        public void EveryShownTabLoadsAndTheContractTabsFollowTheContract()
        {
            using FileStream file = GameImages.TempImage();
            var players = LoadGame(file).Players.ToList();
            foreach (Player player in players)
            {
                var viewModel = new PlayerPageViewModel(player);
                var window = new Window { Content = new PlayerPage { DataContext = viewModel } };
                window.Show();

                Assert.True(viewModel.ShowContracts && viewModel.ShowSwapPlayers);
                Assert.Equal(player.NationalTeam != null, viewModel.ShowSwapNationalTeam);
                foreach (FmrteTabItem tab in viewModel.Tabs.Cast<FmrteTabItem>().Where(t => t.IsVisible))
                    viewModel.CurrentTab = tab;
                window.Close();
            }
            Assert.Equal(2, players.Count);
        }

        /// <summary>The retirements page lists the loaded game's retirements.</summary>
        [AvaloniaFact]
        public void RetirementsPageListsTheGamesRetirements()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            var viewModel = new RetirementsPageViewModel();
            var window = new Window { Content = new RetirementsPage { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();

            Assert.Equal(game.Retirements.Count, viewModel.Retirements.Count());
            window.Close();
        }

        /// <summary>A dialog service whose search dialog answers with one item.</summary>
        public class SearchAnswer : DispatchProxy
        {
            internal object Item;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name == "ShowSearchItemsDialog")
                    ((Delegate)args[1]).DynamicInvoke(new SearchItemResultViewModel(Address.Zero, Item));
                return null;
            }
        }

        public class FileAnswer : DispatchProxy
        {
            internal string Path;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name == "ShowSaveFileDialog")
                    ((Action<string>)args[4])(Path);
                if (method.Name == "ShowOpenFileDialog")
                    ((Action<string[]>)args[3])(new[] { Path });
                return null;
            }
        }

        /// <summary>
        /// The information tab's Export and Import buttons: a player exported to a file holds his
        /// values, and that file imported on another player's page is refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void APlayerExportedFromHisPageIsImportedOnAnotherPageAndRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            var players = LoadGame(file).Players.ToList();
            Player ana = players.Single(p => p.SearchableNames.StartsWith("Ana")), samuel = players.Single(p => p != ana);
            var dialogs = CacheHolder.Cache;
            var answer = DispatchProxy.Create<IDialogService, FileAnswer>();
            ((FileAnswer)(object)answer).Path = Path.Combine(Directory.CreateDirectory(TestApp.SettingsFolder).FullName, "ana.pxml");
            CacheHolder.Cache = answer;
            try
            {
                Button PageButton(Player player, string command)
                {
                    var window = new Window { Content = new PlayerPage { DataContext = new PlayerPageViewModel(player) } };
                    window.Show();
                    return window.GetVisualDescendants().OfType<Button>().Single(b => b.Command == b.DataContext?.GetType().GetProperty(command)?.GetValue(b.DataContext));
                }
                PageButton(ana, "ExportCommand").Command.Execute(null);
                string exported = File.ReadAllText(((FileAnswer)(object)answer).Path);
                Assert.Contains("Ana", exported);
                Assert.Contains("178", exported);

                PageButton(samuel, "ImportCommand").Command.Execute(null);
                Assert.Equal(("Samuel", (short)181), (samuel.FirstName, samuel.Height));
            }
            finally
            {
                CacheHolder.Cache = dialogs;
            }
        }

        /// <summary>
        /// Swap players: the player picked in the search dialog is shown beside the page's player,
        /// and the swap that the page saves is refused without a licence: both keep their clubs.
        /// </summary>
        [AvaloniaFact]
        public void SwapPlayersShowsThePickedPlayerAndTheSavedSwapIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            var players = LoadGame(file).Players.ToList();
            Player ana = players.Single(p => p.SearchableNames.StartsWith("Ana")), samuel = players.Single(p => p != ana);
            var dialogs = CacheHolder.Cache;
            var answer = DispatchProxy.Create<IDialogService, SearchAnswer>();
            ((SearchAnswer)(object)answer).Item = samuel;
            CacheHolder.Cache = answer;
            try
            {
                var viewModel = new PlayerPageViewModel(ana);
                var window = new Window { Content = new PlayerPage { DataContext = viewModel } };
                window.Show();
                viewModel.CurrentTab = viewModel.Tabs.Cast<FmrteTabItem>().Single(t => t.Content is DordaNix.Views.Players.SwapPlayersView);

                SwapPlayersViewModel swap = viewModel.SwapPlayers;
                Assert.Equal(("Ana Lindqvist", "Harbour Town"), (swap.SourcePlayerName, swap.SourceClubName));
                swap.SelectDestinationPlayerCommand.Execute(null);
                Assert.Equal(("Samuel Eze", "Riverside Athletic"), (swap.DestinationPlayerName, swap.DestinationClubName));
                viewModel.SaveCurrentTab();

                Assert.Equal(("Harbour Town", "Riverside Athletic"), (ana.Contract.Club.Name, samuel.Contract.Club.Name));
                window.Close();
            }
            finally
            {
                CacheHolder.Cache = dialogs;
            }
        }

        /// <summary>
        /// Move to club: the club picked in the search dialog is shown as the destination, and the
        /// move that the page saves is refused without a licence: the player stays at his club.
        /// </summary>
        [AvaloniaFact]
        public void MoveToClubShowsThePickedClubAndTheSavedMoveIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            IGameEntity game = LoadGame(file);
            Player ana = game.Players.Single(p => p.SearchableNames.StartsWith("Ana"));
            var dialogs = CacheHolder.Cache;
            var answer = DispatchProxy.Create<IDialogService, SearchAnswer>();
            ((SearchAnswer)(object)answer).Item = game.Teams.Single(t => t.Club.Name == "Riverside Athletic");
            CacheHolder.Cache = answer;
            try
            {
                var viewModel = new PlayerPageViewModel(ana);
                var window = new Window { Content = new PlayerPage { DataContext = viewModel } };
                window.Show();
                viewModel.CurrentTab = viewModel.Tabs.Cast<FmrteTabItem>().Single(t => t.Content is DordaNix.Views.Players.MoveToClubView);

                MoveToClubViewModel move = viewModel.MoveToClub;
                Assert.Equal(("Ana Lindqvist", "Harbour Town"), (move.PlayerName, move.ClubName));
                move.SelectDestinationClubCommand.Execute(null);
                Assert.Equal("Riverside Athletic", move.DestinationClubName);
                viewModel.SaveCurrentTab();

                Assert.Equal("Harbour Town", ana.Contract.Club.Name);
                window.Close();
            }
            finally
            {
                CacheHolder.Cache = dialogs;
            }
        }

        /// <summary>
        /// The Legend preset of the information tab sets every attribute to the top of the scale,
        /// CA and PA to 200 and the reputations to 10000, on screen only until saved.
        /// </summary>
        [AvaloniaFact]
        public void LegendPresetRaisesTheAttributesAbilityAndReputationOnScreen()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single(p => p.SearchableNames.StartsWith("Ana"));
            var information = new InformationViewModel(ana);
            information.LoadView();

            information.PresetCommand.Execute(PresetsEnum.Legend);

            int top = AppPaths.Current.AttributesMultiplier == 1 ? 100 : 20;
            Assert.Equal((top, top, top), (information.TechnicalAttributes.Corners, information.MentalAttributes.Vision, information.PhysicalAttributes.Pace));
            Assert.Equal(((short)200, (short)200, (short)10000), (information.PersonalInformation.CA, information.PersonalInformation.PA, information.PersonalInformation.WorldReputation));
            Assert.True(information.ShowTechnicalAttributes);
            Assert.Equal(120, ana.CurrentAbility);
        }

        /// <summary>
        /// Scouting information: the general and the pitch position ratings panels show the scout's
        /// ratings of the player (the striker as the scout's forward striker), in their views.
        /// </summary>
        [AvaloniaFact]
        public void ScoutingInformationShowsTheScoutsPositionRatings()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single(p => p.SearchableNames.StartsWith("Ana"));
            var scouting = new ScoutingInformationViewModel(ana);
            var window = new Window { Content = new StackPanel { Children = {
                new DordaNix.Views.Players.GeneralPositionsRatingsView { DataContext = scouting.GeneralPositionsRatings },
                new DordaNix.Views.Players.PlayerPositionRatingsView { DataContext = scouting.PlayerPositionRatings } } } };
            window.Show();

            scouting.GeneralPositionsRatings.LoadView();
            scouting.PlayerPositionRatings.LoadView();

            var player = new PlayerStatic(ana);
            var striker = Norvatec.Framework.Scouting.Scout.RatePlayerForGeneralPosition(ref player, EnumPlayerGeneralPositions.FS);
            var defenderLeft = Norvatec.Framework.Scouting.Scout.RatePlayerForPlayerPosition(ref player, EnumPlayerPositions.DL);
            Assert.Equal((striker.ActualRating, striker.PotentialRating), (scouting.GeneralPositionsRatings.Striker.Current, scouting.GeneralPositionsRatings.Striker.Potential));
            Assert.Equal((defenderLeft.ActualRating, defenderLeft.PotentialRating), (scouting.PlayerPositionRatings.DefenderLeft.Current, scouting.PlayerPositionRatings.DefenderLeft.Potential));
            window.Close();
        }

        /// <summary>
        /// The comparison of two loaded players shows both players' cards and pairs their CA; a
        /// duty picked from the roles menu marks its key attributes Key and its other ones
        /// Highlighted, and the menu's first item clears the marks.
        /// </summary>
        [AvaloniaFact]
        public void ComparisonShowsBothPlayersAndHighlightsTheAttributesOfThePickedDuty()
        {
            using FileStream file = GameImages.TempImage();
            var players = LoadGame(file).Players.ToList();
            var viewModel = new ComparisonViewModel(players[0]);
            var window = new Window { Content = new ComparisonView { DataContext = viewModel } };
            window.Show();

            viewModel.Target = players[1];

            var shown = window.GetVisualDescendants().OfType<Button>().Select(b => b.Content as string)
                .Concat(window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text)).ToList();
            Assert.Contains(viewModel.SourceSummary.Name, shown);
            Assert.Contains(viewModel.TargetSummary.Name, shown);
            Assert.NotEqual(viewModel.SourceSummary.Name, viewModel.TargetSummary.Name);
            Assert.Equal(((short)120, (short)140, 20), (viewModel.Attributes.CA.Source, viewModel.Attributes.CA.Target, viewModel.Attributes.CA.Difference));

            MenuItemViewModel dutyItem = viewModel.Attributes.Roles.Skip(1).SelectMany(p => p.Items).SelectMany(r => r.Items)
                .First(d => ((ValueTuple<RoleAndDutyViewModel, DutyViewModel>)d.CommandParameter).Item2.DutyAttributes.Any(a => a.Name == "Finishing"));
            var (role, duty) = (ValueTuple<RoleAndDutyViewModel, DutyViewModel>)dutyItem.CommandParameter;
            dutyItem.Command.Execute(dutyItem.CommandParameter);

            var finishing = viewModel.Attributes.TechnicalAttributes.Single(a => a.Name == "Finishing");
            bool finishingIsKey = duty.DutyAttributes.Single(a => a.Name == "Finishing").KeyAttribute;
            Assert.Equal(finishingIsKey ? HighlightableAttributeStatus.Key : HighlightableAttributeStatus.Highlighted, finishing.Status);
            var unlisted = viewModel.Attributes.TechnicalAttributes.Where(a => !duty.DutyAttributes.Any(d => d.Name == a.Name));
            Assert.All(unlisted, a => Assert.Equal(HighlightableAttributeStatus.None, a.Status));
            Assert.Equal(role.Name + " (" + duty.Name + ")", viewModel.Attributes.SelectedRoleName);

            viewModel.Attributes.Roles[0].Command.Execute(null);
            Assert.Equal(HighlightableAttributeStatus.None, finishing.Status);
            window.Close();
        }

        /// <summary>The career plans of a loaded player without any list open empty.</summary>
        [AvaloniaFact]
        public void CareerPlansOfAPlayerWithoutPlansOpenEmpty()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.First();
            var viewModel = new CareerPlansViewModel(ana);
            var view = new CareerPlansView { DataContext = viewModel };
            var window = new Window { Content = view };
            window.Show();

            viewModel.LoadView();

            Assert.IsType<NullAIVector<CareerPlan>>(ana.CareerPlans);
            Assert.Empty(viewModel.Items);
            Assert.Null(viewModel.SelectedItem);
            Assert.NotNull(view.dataGrid);
            window.Close();
        }

        /// <summary>
        /// An injury line of the stand-in game loads through the loader: the player's injuries tab
        /// lists the injury with its name and days, and the loader lists its kind of injury.
        /// </summary>
        [AvaloniaFact]
        public void TheInjuriesTabListsTheInjuryOfAStandInGamePlayer()
        {
            FrameworkLog.Initialize(false);
            using FileStream file = GameImages.TempImage();
            IGameEntity game = GameImages.Load(new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | SWE | Sweden", "competition | PL | Premier Division | SWE",
                "club | HAR | Harbour Town | PL", "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 178",
                "injury | Ana | Lindqvist | Hamstring Strain | 14 | 7 | 2024-07-28"
            }), file);
            GameSession.SetGame(game);
            Player ana = game.Players.Single();
            var viewModel = new PlayerInjuriesViewModel(ana);

            viewModel.LoadView();

            PlayerInjuryItemViewModel injury = Assert.Single(viewModel.Items);
            Assert.Equal(("Hamstring Strain", (short)14, (short)7), (injury.InjuryName, injury.MinimumNumberOfDays, injury.ExtraDays));
            Assert.Equal(new DateTime(2024, 7, 28), injury.PlayerInjury.StartDate);
            Assert.Equal("Hamstring Strain", Assert.Single(game.Injuries).Name);
        }
    }
}
