using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels.Menus;

namespace Norvatec.Mvvm.ViewModels.Favorites
{
    internal partial class FavoritesMenuViewModel
    {
        private ObservableCollection<MenuItemViewModel> items;

        /// <summary>
        /// The object of the loaded game that a favourite names, by its kind and id; none when no
        /// game is loaded or the save no longer holds it.
        /// </summary>
        private BaseObject GetFavoriteItemGameObject(FavoriteItem item)
        {
            if (gameContext == null)
            {
                return null;
            }
            switch (item.Type)
            {
                case FavoriteItem.Player:
                    return gameContext.Players.FirstOrDefault(p => p.ID == item.ID);
                case FavoriteItem.Staff:
                    return gameContext.Staff.FirstOrDefault(s => s.ID == item.ID);
                case FavoriteItem.Club:
                    return gameContext.Clubs.FirstOrDefault(c => c.ID == item.ID);
                case FavoriteItem.Nation:
                    return gameContext.Nations.FirstOrDefault(n => n.ID == item.ID);
                case FavoriteItem.Competition:
                    return gameContext.Competitions.FirstOrDefault(l => l.ID == item.ID);
                default:
                    return null;
            }
        }
    }
}
