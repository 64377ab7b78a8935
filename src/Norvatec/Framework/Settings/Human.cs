using SixLabors.ImageSharp;
using System.Xml.Serialization;

namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// Holds a column name and its sort direction.
    /// </summary>
    public class SortColumn
    {
        public string ColumnName { get; set; }
        public bool Ascending { get; set; }
    }

    /// <summary>
    /// Stored as edges, not as a size. Left 100 and Right 900 give a width of 800. Nothing here
    /// checks that Right ≥ Left.
    /// </summary>
    public class WindowPosition
    {
        /// <summary>
        /// The x-coordinate of the upper left corner of the 
        /// rectangle.
        /// </summary>
        public int Left { get; set; }

        /// <summary>
        /// The y-coordinate of the upper left corner of the 
        /// rectangle.
        /// </summary>
        public int Top { get; set; }

        /// <summary>
        /// The x-coordinate of the lower right corner of the 
        /// rectangle.
        /// </summary>
        public int Right { get; set; }

        /// <summary>
        /// The y-coordinate of the lower right corner of the 
        /// rectangle.
        /// </summary>
        public int Bottom { get; set; }
    }
}
