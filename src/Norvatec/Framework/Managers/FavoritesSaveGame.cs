namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion Using Directives

    /// <summary>
    /// Holds the favourites of one save game, matched by ID.
    /// </summary>
    public class FavoritesSaveGame
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer uses this constructor. Items is never null after construction.
        /// </summary>
        public FavoritesSaveGame()
        {
            Items = new List<FavoriteItem>();
        }

        public FavoritesSaveGame(int savegameID)
        {
            ID = savegameID;
            Items = new List<FavoriteItem>();
        }

        #endregion Constructors

        #region Public Properties

        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlArray("items")]
        [XmlArrayItem(typeof(FavoriteItem), ElementName = "item")]
        public List<FavoriteItem> Items { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// For example, "Savegame (3) has 2 items".
        /// </summary>
        public override string ToString()
        {
            return "Savegame (" + ID.ToString() + ") has " + Items.Count.ToString() + " items";
        }

        #endregion Public Methods
    }
}
