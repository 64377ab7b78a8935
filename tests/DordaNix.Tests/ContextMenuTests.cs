using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using DordaNix.Implementations;
using Norvatec.Framework.GameObjects;

namespace DordaNix.Tests
{
    public class ContextMenuTests
    {
        [AvaloniaFact]
        public void PlayerMenuOffersTheRememberedShortlists()
        {
            var folder = Path.Combine(TestApp.SettingsFolder, "menu");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "Scouted.slf");
            var manager = ShortlistManager.GetInstance(null);
            manager.OpenShortlist(file, "Scouted");
            AppPaths.Current.Shortlists = new List<string> { file };

            var menu = AvaloniaContextMenu.GetPlayerContextMenu();

            var headers = Descendants(menu.ItemsSource).Select(item => item.Header as string).ToList();
            Assert.Contains("Scouted", headers);
        }

        /// <summary>
        /// The row menu of the search results' player grid acts on the grid's selected rows: the
        /// selected player becomes a favourite, and a new shortlist is written holding it.
        /// </summary>
        [AvaloniaFact]
        public void PlayerRowMenuActsOnTheSelectedRows()
        {
            FrameworkLog.Initialize(false);
            using FileStream file = GameImages.TempImage();
            IGameEntity game = GameImages.Load(new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "example-game.txt"))), file);
            GameSession.SetGame(game);
            // The main window loads the language the menu's texts come from.
            var window = new MainWindow();
            CacheHolder.Cache = System.Reflection.DispatchProxy.Create<IDialogService, Search22ScreenTests.Dialogs>();
            Search22ScreenTests.Dialogs.Path = Path.Combine(TestApp.SettingsFolder, "Picked.slf");
            // What the loaded game's menus do: the shortlists follow the game, its save gets its favourites.
            ShortlistManager.GetInstance(game).SetSession(game);
            var favourites = Norvatec.Framework.Managers.FavoritesManager.getInstance();
            favourites.GetCurrentSaveFavorites();
            var page = new Norvatec.Mvvm.ViewModels.SearchResultsPageViewModel(new DordaNix.Factories.TabItemFactory());
            page.AddResults(typeof(Player), game.Players.ToList());
            var grid = (DordaNix.Controls.FmrteDataGrid)page.SearchTabs.Single().Content;
            window.Content = grid;
            window.Show();
            Player ana = game.Players.Single(p => p.SearchableNames.StartsWith("Ana"));
            grid.SelectedItem = ana;
            grid.ContextMenu.Open(grid);

            MenuItem Item(string header) => Descendants(grid.ContextMenu.ItemsSource).Single(item => (string)item.Header == header);
            Item("Add to favourites").RaiseEvent(new Avalonia.Interactivity.RoutedEventArgs(MenuItem.ClickEvent));
            Item("Shortlist").IsSubMenuOpen = true;
            Item("Add to a new shortlist").RaiseEvent(new Avalonia.Interactivity.RoutedEventArgs(MenuItem.ClickEvent));

            Assert.True(favourites.HasItem(ana.ID, "player"));
            Assert.Contains(Search22ScreenTests.Dialogs.Path, AppPaths.Current.Shortlists);
            Assert.Single(ShortlistManager.GetInstance(game).LoadShortlist(Search22ScreenTests.Dialogs.Path, true).Players);
            grid.ContextMenu.Close();
            window.Close();
        }

        private static IEnumerable<MenuItem> Descendants(System.Collections.IEnumerable items)
        {
            foreach (var item in items?.OfType<MenuItem>() ?? Enumerable.Empty<MenuItem>())
            {
                yield return item;
                foreach (var child in Descendants(item.ItemsSource))
                    yield return child;
            }
        }
    }
}
