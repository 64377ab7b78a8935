namespace Norvatec.Framework.GameObjects
{
    // The id by which other records of the game's database refer to an object (a club culture
    // item's link, for example): the object's row in its table, as a person's ItemDatabaseId is
    // its row number.

    partial class League
    {
        public int ItemDatabaseId => RowID;
    }

    partial class Continent
    {
        public int ItemDatabaseId => RowID;
    }

    partial class AbstractClub
    {
        /// <summary>The row of the club or nation in its table.</summary>
        public virtual int ItemDatabaseId => RowID;
    }
}
