/*
 * Keeps favorites grouped per savegame and persists them as one XML file in the settings folder.
 * One shared instance comes from getInstance. AddItem, RemoveItem and HasItem each find the group
 * for Root.Depth through GetFavorites, then change or query it; the two changing methods then
 * refresh Storage if it is set and raise ItemAdded or ItemRemoved. Save serializes the whole
 * manager, so the SaveGames list lands on disk under Favorites/Savegames/Savegame.
 */
namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    #endregion Using Directives

    [Serializable]
    [XmlRoot(ElementName = "Favorites")]
    public partial class FavoritesManager
    {
        #region Private Fields

        private const string FILENAME = "favorites.xml";

        /// <summary>
        /// Created on the first call to getInstance and reused after that; nothing here resets it.
        /// </summary>
        private static FavoritesManager _instance;

        private List<FavoritesSaveGame> _savegames;

        #endregion Private Fields

        #region Events

        public event EventHandler<FavoriteItem> ItemAdded;
        public event EventHandler<FavoriteItem> ItemRemoved;

        #endregion Events

        #region Private Properties

        /// <summary>
        /// Read afresh on each access, so the group chosen follows whichever game GameSession
        /// returns at that moment.
        /// </summary>
        private IGameEntity Root
        {
            get { return GameSession.GetGame(true); }
        }

        #endregion Private Properties

        #region Internal Properties

        /// <summary>
        /// Excluded from the XML; when set, it is refreshed after each add or remove, before the
        /// event fires.
        /// </summary>
        [XmlIgnore]
        internal IRefreshable Storage { get; set; }

        #endregion Internal Properties

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to build the manager from XML.
        /// </summary>
        public FavoritesManager()
        {
            _savegames = new List<FavoritesSaveGame>();

            Storage = null;
        }

        #endregion Constructors

        #region Public Methods

        public static FavoritesManager getInstance()
        {
            if (_instance == null)
                _instance = new FavoritesManager();

            return _instance;
        }

        [XmlArray("Savegames")]
        [XmlArrayItem(typeof(FavoritesSaveGame), ElementName = "Savegame")]
        public List<FavoritesSaveGame> SaveGames
        {
            get { return _savegames; }
            set { _savegames = value; }
        }

        public void Save()
        {
            string filePath = Path.Combine(AppPaths.SettingsFolder, FILENAME);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FavoritesManager));
                using (TextWriter writer = new StreamWriter(filePath))
                {
                    serializer.Serialize(writer, this);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                FrameworkLog.GeneralLogger.Error(ex);
                // The error is logged and then thrown again, so callers still see the failure.
                throw ex;
            }
        }

        /// <summary>
        /// Throws for a null or empty name. Returns false without any change when no group exists
        /// for the current depth, and true after adding or renaming.
        /// </summary>
        public bool AddItem(int id, string type, string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            // Find savegame
            var savegame = GetFavorites(Root.Depth);

            // If found add
            if (savegame != null)
            {
                // Add id
                FavoriteItem item = savegame.AddItem(id, type, name);

                if (Storage != null)
                    Storage.Refresh();

                // Notify
                if (ItemAdded != null)
                    ItemAdded(this, item);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true whenever a group exists, even if nothing matched; in that case item is null
        /// and ItemRemoved is raised with null.
        /// </summary>
        public bool RemoveItem(int id, string type)
        {
            // Find savegame
            var savegame = GetFavorites(Root.Depth);

            // If found remove
            if (savegame != null)
            {
                // Remove id
                FavoriteItem item = savegame.RemoveItem(id, type);

                if (Storage != null)
                    Storage.Refresh();

                // Notify
                if (ItemRemoved != null)
                    ItemRemoved(this, item);

                return true;
            }

            return false;
        }

        public bool HasItem(int id, string type)
        {
            // Find savegame
            var savegame = GetFavorites(Root.Depth);

            // If found check
            if (savegame != null)
            {
                return savegame.HasItem(id, type);
            }

            return false;
        }

        #endregion Public Methods
    }
}
