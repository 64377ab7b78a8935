/*
 * One favorited entity, stored as id, name and type XML attributes and matched on id plus type.
 * The constants are type strings, but Type accepts any string.
 */
namespace Norvatec.Framework.Managers
{
    #region Using Directives

    using System;
    using System.Xml.Serialization;

    #endregion Using Directives

    public class FavoriteItem
    {
        #region Public Fields

        public const string Player = "player";
        public const string Staff = "staff";
        public const string Club = "club";
        public const string Nation = "nation";
        public const string Competition = "competition";

        #endregion Public Fields

        #region Public Properties

        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// For Type "club", Name "Rovers" and ID 7 this gives "club Rovers (id: 7)".
        /// </summary>
        public override string ToString()
        {
            return this.Type + " " + this.Name + " (id: " + this.ID.ToString() + ")";
        }

        #endregion Public Methods
    }
}
