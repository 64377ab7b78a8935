/*
 * Holds the favorites of one savegame, identified by ID. Through AddItem it keeps at most one item
 * per id and type pair. Items serialize as an items element with item children.
 */
namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Xml.Serialization;

    #endregion Using Directives

    public class FavoritesSaveGame
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer uses this constructor; it still starts with an empty Items list.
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

        public override string ToString()
        {
            return "Savegame (" + ID.ToString() + ") has " + Items.Count.ToString() + " items";
        }

        /// <summary>
        /// Adds the item, or renames the one already kept under this id and type.
        /// </summary>
        public FavoriteItem AddItem(int id, string type, string name)
        {
            // Type is compared with ordinal string equality, so id 5 as "player" and id 5 as
            // "club" are two entries, and "Player" differs from "player".
            FavoriteItem item = Items.Find(i => i.ID == id && i.Type == type);
            if (item == null)
            {
                item = new FavoriteItem { ID = id, Type = type };
                Items.Add(item);
            }

            // AddItem(5, "player", "A") followed by AddItem(5, "player", "B") leaves one item,
            // named "B".
            item.Name = name;
            return item;
        }

        /// <summary>
        /// The removed item, or null when none was kept under this id and type.
        /// </summary>
        public FavoriteItem RemoveItem(int id, string type)
        {
            // Find returns only the first match, so if Items were assigned a list holding
            // duplicate pairs, one copy would remain.
            FavoriteItem item = Items.Find(i => i.ID == id && i.Type == type);
            if (item != null)
                Items.Remove(item);

            return item;
        }

        public bool HasItem(int id, string type)
        {
            return Items.Exists(i => i.ID == id && i.Type == type);
        }

        #endregion Public Methods
    }
}
