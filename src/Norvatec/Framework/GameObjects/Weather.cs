using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A weather record with a name, ids and four season start blocks.
    /// </summary>
    internal class Weather : BaseObject
    {
        public Weather(Address a, IGameEntity p)
            : base(a, p)
        {

        }

        public int ID => Context.Status.ReadInt(Address + (int)Schema.WeatherOffsets.ID);
        public int ID2 => Context.Status.ReadInt(Address + (int)Schema.WeatherOffsets.ID2);
        public int RowID => Context.Status.ReadInt(Address + (int)Schema.WeatherOffsets.RowID);

        public string Name => Context.Status.ReadStr(Address + (int)Schema.WeatherOffsets.WeatherName, true);
        /// <summary>
        /// Gets the searchable names
        /// </summary>
        public string SearchableNames
        {
            get
            {
                // The name is read and stripped of diacritics once, then served from the cache. An
                // empty result is not kept, so it is read again on each access.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }

                return searchNamesCache;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public List<Season> Seasons
        {
            get
            {
                // A new list of four Season views is built on each access, always in spring,
                // summer, autumn, winter order.
                return new List<Season>() {
                new Season(Address + (int)Schema.WeatherOffsets.SpringStart, SeasonType.Spring, Context),
                new Season(Address + (int)Schema.WeatherOffsets.SummerStart, SeasonType.Summer, Context),
                new Season(Address + (int)Schema.WeatherOffsets.AutumnStart, SeasonType.Autumn, Context),
                new Season(Address + (int)Schema.WeatherOffsets.WinterStart, SeasonType.Winter, Context)
                };
            }
        }
    }
}
