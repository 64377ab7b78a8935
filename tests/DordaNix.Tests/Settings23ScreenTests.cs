using System.Diagnostics;
using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using DordaNix.Pages;
using DordaNix.Views.Presets;
using DordaNix.Views.UserAccount;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Presets;
using Norvatec.Mvvm.ViewModels.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Settings;
using Norvatec.Mvvm.ViewModels.Shortlists;

namespace DordaNix.Tests
{
    /// <summary>The settings page, the preset manager and a shortlist's page, as the main window opens them.</summary>
    public class Settings23ScreenTests
    {
        public Settings23ScreenTests() => TestFolders.Use();

        private static Player LoadPlayer(FileStream file)
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "competition | PL | Premier Division | ENG",
                "club | HAR | Harbour Town | PL", "player | Ana | Lindqvist | ENG | HAR | 120 | 150 | 178"
            });
            IGameEntity game = GameImages.Load(builder, file);
            return Assert.Single(game.Players);
        }

        /// <summary>
        /// The preset manager lists a new preset; its action turned into a training happiness one
        /// is offered the player targets, described in words and saved as that kind of action.
        /// </summary>
        [AvaloniaFact]
        public void PresetManagerMakesATrainingHappinessAction()
        {
            var viewModel = new PresetsViewModel();
            var view = new PresetsView { DataContext = viewModel };
            var window = new Window { Content = view };
            window.Show();

            viewModel.AddPresetCommand.Execute(null);
            var preset = viewModel.SelectedPreset;
            preset.NewActionCommand.Execute(null);
            preset.SelectedActionType = PresetActionType.TrainingHappiness;
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            var action = Assert.IsType<TrainingHappinessPresetActionViewModel>(preset.SelectedAction);
            Assert.Equal(new[] { PresetActionTargetType.Player, PresetActionTargetType.TeamPlayers }, action.TargetTypes);
            Assert.Equal("SET Training Happiness TO 100", action.Description);
            Assert.IsType<TrainingHappinessPresetAction>(Assert.Single(preset.SaveChanges().Actions));
            Assert.Contains(view.GetVisualDescendants().OfType<ListBox>(), l => l.Name == "presetsList" && l.ItemCount == viewModel.Presets.Count);
            Assert.NotNull(view.GetVisualDescendants().OfType<TrainingHappinessPresetActionView>().SingleOrDefault());
        }

        /// <summary>
        /// Clicking through every preset and its actions in the preset manager changes none of them:
        /// saved, their files stay as they were (actions, values and order); a new property action
        /// on players offers the player's properties and is saved with the one picked.
        /// </summary>
        [AvaloniaFact]
        public void PresetManagerOffersPropertiesAndLeavesThePresetsItShowsAsTheyWere()
        {
            PresetManager.GetInstance().LoadPresets();
            string folder = Path.Combine(Norvatec.Framework.Settings.DlcSettings.DataFolder, "Presets");
            var files = Directory.GetFiles(folder).ToDictionary(Path.GetFileName, File.ReadAllText);
            var viewModel = new PresetsViewModel();
            var view = new PresetsView { DataContext = viewModel };
            var window = new Window { Content = view };
            window.Show();
            ListBox List(string name) => view.GetVisualDescendants().OfType<ListBox>().Single(l => l.Name == name);

            foreach (PresetViewModel preset in viewModel.Presets.ToList())
            {
                List("presetsList").SelectedItem = preset;
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();
                foreach (PresetActionViewModel action in preset.Actions.ToList())
                {
                    List("actionsList").SelectedItem = action;
                    Avalonia.Threading.Dispatcher.UIThread.RunJobs();
                }
            }
            viewModel.AddPresetCommand.Execute(null);
            viewModel.SelectedPreset.NewActionCommand.Execute(null);
            var property = Assert.IsType<PropertyPresetActionViewModel>(viewModel.SelectedPreset.SelectedAction);
            Assert.Contains("TechnicalAttributes.Finishing", property.AvailableProperties);
            (property.TargetProperty, property.Value) = ("TechnicalAttributes.Finishing", "15");
            viewModel.SaveChanges();
            window.Close();

            var saved = Assert.IsType<PropertyPresetAction>(Assert.Single(PresetManager.GetInstance().FindPreset("New Preset").Actions));
            PresetManager.GetInstance().RemovePreset(PresetManager.GetInstance().FindPreset("New Preset"));
            Assert.Equal("TechnicalAttributes.Finishing", saved.TargetProperty);
            Assert.Equal(files, Directory.GetFiles(folder).ToDictionary(Path.GetFileName, File.ReadAllText));
        }

        /// <summary>A stored training happiness action comes back into the manager as its own kind.</summary>
        [Fact]
        public void StoredTrainingHappinessActionIsEditedAsItsOwnKind()
        {
            var stored = new Preset("Happy", "Training");
            stored.AddAction(new TrainingHappinessPresetAction { Value = 40, TargetType = PresetActionTargetType.TeamPlayers });

            var action = Assert.Single(new PresetViewModel(stored).Actions);

            Assert.Equal(PresetActionType.TrainingHappiness, action.Type);
            Assert.Equal((sbyte)40, ((TrainingHappinessPresetActionViewModel)action).Value);
        }

        /// <summary>Running a preset that writes to the loaded game is refused without a licence.</summary>
        [Fact]
        public void RunningAPresetOnAPlayerIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Player player = LoadPlayer(file);
            var manager = PresetManager.GetInstance();
            var preset = new Preset("Tall", "Test");
            preset.AddAction(new PropertyPresetAction("Height", 200, PresetActionTargetType.Player));
            manager.AddPreset(preset);
            try
            {
                manager.ExecutePreset("Tall", new object[] { player }, PresetActionTargetType.Player);
            }
            finally
            {
                manager.RemovePreset(preset);
            }

            Assert.Equal(178, player.Height);
        }

        /// <summary>
        /// A shortlist's tab shows its page with the list's name; removing players is offered only
        /// for a chosen player of a list that is not the gamer's.
        /// </summary>
        [AvaloniaFact]
        public void ShortlistPageShowsTheListAndOffersRemovalOnlyForAChosenPlayer()
        {
            var viewModel = new ShortlistsPageViewModel(new PlayerGroup { Label = "Strikers", Players = new List<Player>() });
            var page = new ShortlistsPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            Assert.Contains(page.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Strikers");
            Assert.False(viewModel.Shortlist.CanRemovePlayers);
            viewModel.Shortlist.SelectedPlayers = new List<Player> { null };
            Assert.True(viewModel.Shortlist.CanRemovePlayers);
        }

        /// <summary>
        /// The ratings settings (RCA over the base attributes view, whose position label is the
        /// Translate extension's Selector form): the rows of the first position load, with the
        /// weaker foot after the physical ones; a weight saved is read back by a new view model.
        /// </summary>
        [AvaloniaFact]
        public void RcaSettingsShowTheWeightsAndKeepASavedOne()
        {
            // The ratings folder, which the program makes when the scout saves, is removed again:
            // the scout's ratings in other tests read the built-in settings when it is missing.
            var folder = Path.Combine(AppPaths.SettingsFolder, "Ratings");
            bool made = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            try
            {
                var viewModel = new Norvatec.Mvvm.ViewModels.Settings.Ratings.RcaSettingsViewModel();
                viewModel.LoadView();
                var window = new Window { Content = new DordaNix.Views.Settings.Ratings.RcaSettingsView { DataContext = viewModel } };
                window.Show();
                Avalonia.Threading.Dispatcher.UIThread.RunJobs();

                Assert.Equal("WeakerFoot", viewModel.PhysicalAttributes.Last().Name);
                Assert.Contains(window.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Position");
                viewModel.GoalKeeperAttributes[0].Weight = 7.5;
                Assert.Equal(string.Empty, viewModel.SaveViewChanges());

                var again = new Norvatec.Mvvm.ViewModels.Settings.Ratings.RcaSettingsViewModel();
                again.LoadView();
                Assert.Equal(7.5, again.GoalKeeperAttributes[0].Weight);
                again.ResetAllToDefaultCommand.Execute(null);
                again.SaveViewChanges();
                Assert.Equal(6, again.GoalKeeperAttributes[0].Weight);
                window.Close();
            }
            finally
            {
                if (made) Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The wonderkid generator's probabilities: each group shows its rows; a group that no
        /// longer sums to 100 is flagged and saving is refused, leaving the stored values.
        /// </summary>
        [AvaloniaFact]
        public void WonderkidProbabilitiesMustSumToAHundredToBeSaved()
        {
            var viewModel = new WonderkidGeneratorSettingsViewModel();
            viewModel.LoadView();
            var window = new Window { Content = new DordaNix.Views.Settings.WonderkidGeneratorSettingsView { DataContext = viewModel } };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            Assert.Equal(viewModel.KeyAttributes.Count + viewModel.AdditionalAttributes.Count + viewModel.RegularAttributes.Count,
                window.GetVisualDescendants().OfType<DordaNix.Views.Settings.WonderkidGeneratorProbabilityItemView>().Count());
            Assert.False(viewModel.KeyAttributesHaveErros);
            var stored = viewModel.KeyAttributes[0].Probability;
            viewModel.KeyAttributes[0].Probability = (sbyte)(stored + 1);
            Assert.True(viewModel.KeyAttributesHaveErros);
            Assert.Throws<FmrteException>(() => viewModel.SaveViewChanges());

            var again = new WonderkidGeneratorSettingsViewModel();
            again.LoadView();
            Assert.Equal(stored, again.KeyAttributes[0].Probability);
            window.Close();
        }

        /// <summary>
        /// The page holds the settings' parts as tabs; the general one shows the user account
        /// signed out; a general choice, a grid's columns and a freezer choice saved through the
        /// page's current tab are kept in config.xml.
        /// </summary>
        [AvaloniaFact]
        public void SettingsPageKeepsGeneralColumnAndFreezerChangesInTheConfigFile()
        {
            Directory.CreateDirectory(TestApp.SettingsFolder);
            AppPaths.Current.ShowAdditionalFutureTransferInfo = false;
            AppPaths.Current.Language = Norvatec.Framework.Settings.Config.DefaultLanguageFile;
            var page = new SettingsPage();
            var window = new Window { Content = page };
            window.Show();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            var viewModel = Assert.IsType<SettingsPageViewModel>(page.DataContext);
            var tabs = page.GetVisualDescendants().OfType<TabControl>().First(t => t.Name == "tabControl");
            Assert.Equal(7, tabs.ItemCount);
            Assert.False(page.GetVisualDescendants().OfType<UserProfileView>().Single().IsVisible);
            Assert.True(page.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "signIn").IsVisible);
            Assert.Null(viewModel.General.UserAccount.Profile);
            Assert.False(viewModel.General.UserAccount.LicenseActivated);

            var box = page.GetVisualDescendants().OfType<CheckBox>().Single(c => c.Name == "showAdditionalFutureTransferInfo");
            box.IsChecked = true;
            Assert.Equal(string.Empty, viewModel.SaveCurrentTab());
            Assert.Contains("<ShowAdditionalFutureTransferInfo>true</ShowAdditionalFutureTransferInfo>", File.ReadAllText(AppPaths.ConfigFilePath));

            tabs.SelectedIndex = 1;
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            var columns = viewModel.ColumnSettings;
            Assert.Equal("SearchPlayersColumns", columns.SelectedColumnKey);
            Assert.Contains(columns.SelectedColumns, c => c.Path == "Value");
            columns.SelectedColumn = columns.SelectedColumns.First(c => c.Path == "Value");
            columns.RemoveSelectedCommand.Execute(null);
            viewModel.SaveCurrentTab();
            Assert.DoesNotContain("Value", AppPaths.Current.ColumnsSettingsCollection["SearchPlayersColumns"].Columns);

            tabs.SelectedIndex = 3;
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            var ca = viewModel.FreezerContainer.Players.FreezableAttributes[0].Items.First(g => g.Path == "General").Items.First(a => a.Path == "General.CA");
            ca.IsSelected = false;
            viewModel.SaveCurrentTab();
            Assert.Contains("General.CA", AppPaths.Current.FreezerIgnorePlayerAttributes);
            Assert.Contains("<string>General.CA</string>", File.ReadAllText(AppPaths.ConfigFilePath));
            window.Close();
        }
    }
}
