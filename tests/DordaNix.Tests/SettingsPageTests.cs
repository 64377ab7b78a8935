using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using DordaNix.Pages;
using DordaNix.Views.UserAccount;
using Norvatec.Mvvm.ViewModels.Settings;

namespace DordaNix.Tests
{
    /// <summary>The settings page over its tabs, as the main window's settings command opens it.</summary>
    public class SettingsPageTests
    {
        public SettingsPageTests() => TestFolders.Use();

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
            Assert.Contains(columns.SelectedColumns, c => c.Path == "DisplayedName");
            columns.SelectedColumn = columns.SelectedColumns.First(c => c.Path == "DisplayedName");
            columns.RemoveSelectedCommand.Execute(null);
            viewModel.SaveCurrentTab();
            Assert.DoesNotContain("DisplayedName", AppPaths.Current.ColumnsSettingsCollection["SearchPlayersColumns"].Columns);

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
