using System.IO;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;

namespace DordaNix.Tests
{
    public class FavoritesTests
    {
        public FavoritesTests() => TestFolders.Use();

        [Fact]
        public void AFavouriteOfTheCurrentSaveIsSavedAndLoadedBack()
        {
            var memory = new ArrayMemory(256);
            var platform = new TestPlatform(memory) { SaveId = 41 };
            GameSession.SetGame(new GameContext(platform, memory));
            var favourites = FavoritesManager.Load();
            favourites.GetCurrentSaveFavorites();

            Assert.True(favourites.AddItem(12, FavouriteItemType.Club, "Town"));
            favourites.AddItem(12, FavoriteItem.Player, "Keeper");
            favourites.Save();

            var loaded = FavoritesManager.Load();
            Assert.True(loaded.HasItem(12, FavoriteItem.Club));
            Assert.True(loaded.RemoveItem(12, FavoriteItem.Player));
            Assert.False(loaded.HasItem(12, FavoriteItem.Player));

            platform.SaveId = 42;
            Assert.False(loaded.HasItem(12, FavoriteItem.Club));
            Assert.False(loaded.AddItem(3, FavoriteItem.Club, "City"));
            File.Delete(System.IO.Path.Combine(AppPaths.SettingsFolder, "favorites.xml"));
        }

        /// <summary>
        /// The menu is rebuilt for a loaded save with its categories and presets while the
        /// program's default presets, custom ones among them, are active.
        /// </summary>
        [Fact]
        public void TheFavouritesMenuIsRebuiltBesideTheDefaultCustomPresets()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(256);
            var game = new GameContext(new TestPlatform(memory), memory);
            GameSession.SetGame(game);
            Assert.Contains(PresetManager.GetInstance().ActivePresets, p => p.Actions.Any(a => a is CustomPresetAction));
            var menu = new Norvatec.Mvvm.ViewModels.Favorites.FavoritesMenuViewModel();

            menu.Rebuild(game);

            Assert.Equal(6, menu.Items.Count);
        }
    }
}
