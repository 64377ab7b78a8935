using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    partial class Player
    {
        /// <summary>
        /// The RowIDs of the clubs interested in the player: a list of 4-byte IDs at cyw of the
        /// record, whose first pointer leads to the IDs and whose count NumberOfInterestedClubs
        /// reads. Callers check that the layout has the field (cyw not 0) before reading it.
        /// </summary>
        [JsonIgnore]
        internal List<int> InterestedClubIds
        {
            get
            {
                var listAddress = RecordAddress + Schema.lrd.cyw.cxr(this);
                var count = Context.Status.dzy(listAddress, 4);
                var first = Context.Status.dzm(listAddress);
                var ids = new List<int>(count);
                for (var i = 0; i < count; i++)
                {
                    ids.Add(Context.Status.dzl(first + i * 4));
                }

                return ids;
            }
        }
    
        /// <summary>The names the freezer and the player files use for the two abilities.</summary>
        public short CA
        {
            get => CurrentAbility;
            set => CurrentAbility = value;
        }

        public short PA
        {
            get => PotentialAbility;
            set => PotentialAbility = value;
        }
    }
}
