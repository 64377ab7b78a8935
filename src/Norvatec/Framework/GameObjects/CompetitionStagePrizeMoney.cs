/*
 * Expands a stage's prize-money table into items numbered from 1, one per 4-byte slot after a base
 * address stored in the record.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class CompetitionStagePrizeMoney : BaseObject
    {
        public CompetitionStagePrizeMoney(Address a, IGameEntity context) : base(a, context)
        {
        }

        public List<CompetitionStagePrizeMoneyItem> PrizeMoneyValues
        {
            get
            {
                Address startAddress;

                Address a = Address + Schema.lsx.cja;

                int count = Context.Status.dzy(a, 4);
                // A count of 0 or above 100 gives null, not an empty list.
                if (count == 0 || count > 100) return null;
                var list = new List<CompetitionStagePrizeMoneyItem>();
                for (int i = 0; i < count; i++)
                {
                    // The base is re-read through dzm on each pass; item i sits at base + 4*i, so
                    // i = 2 reads base + 8 as position 3.
                    startAddress = Context.Status.dzm(a) + 4 * i;
                    list.Add(new CompetitionStagePrizeMoneyItem(startAddress, i + 1, Context));
                }

                return list;
            }
        }
    }
}
