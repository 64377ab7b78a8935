namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    #endregion Using Directives

    /// <summary>
    /// Reading favorites.xml back, and finding the favourites of one save game.
    /// </summary>
    public partial class FavoritesManager
    {
        /// <summary>
        /// Reads favorites.xml from the settings folder into the shared instance; a missing file
        /// gives an empty one.
        /// </summary>
        public static FavoritesManager Load()
        {
            string filePath = Path.Combine(AppPaths.SettingsFolder, FILENAME);

            if (File.Exists(filePath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FavoritesManager));
                using (TextReader reader = new StreamReader(filePath))
                    _instance = (FavoritesManager)serializer.Deserialize(reader);
            }
            else
            {
                _instance = new FavoritesManager();
            }

            return _instance;
        }

        public static FavoritesManager GetInstance() => getInstance();

        /// <summary>
        /// The favourites of the current save game, made (empty) when it has none yet.
        /// </summary>
        public FavoritesSaveGame GetCurrentSaveFavorites()
        {
            var savegame = GetFavorites(Root.Depth);
            if (savegame == null)
            {
                savegame = new FavoritesSaveGame(Root.Depth);
                _savegames.Add(savegame);
            }

            return savegame;
        }

        /// <summary>
        /// Null when the save game has no favourites entry.
        /// </summary>
        private FavoritesSaveGame GetFavorites(int savegameID)
        {
            return _savegames.FirstOrDefault(s => s.ID == savegameID);
        }

        public bool AddItem(int id, FavouriteItemType type, string name) => AddItem(id, TypeName(type), name);

        public bool RemoveItem(int id, FavouriteItemType type) => RemoveItem(id, TypeName(type));

        public bool HasItem(int id, FavouriteItemType type) => HasItem(id, TypeName(type));

        /// <summary>
        /// The stored type names are the lower-case member names ("player", "staff", ...).
        /// </summary>
        private static string TypeName(FavouriteItemType type) => type.ToString().ToLowerInvariant();
    }
}
