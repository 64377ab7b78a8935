/*
 * StadiumDetails wraps the block a Stadium points to and exposes its eight stands, each a
 * StadiumStand at a fixed stride inside that block. The named properties and the Stands list all
 * go through MakeStand, which builds a new wrapper on every call.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class StadiumDetails : BaseObject
    {
        public StadiumDetails(Address address, IGameEntity dataFile) : base(address, dataFile)
        {
        }

        private StadiumStand MakeStand(int index)
        {
            // Stand n sits at Address + dhq + n × dhr, so index 3 is three strides past the first
            // stand; the index is also kept on the stand as StandIndex.
            return new StadiumStand(Address + Schema.lrn.dhq + Schema.lrn.dhr * index, Context, index);
        }

        public StadiumStand BottomStand => MakeStand(0);

        public StadiumStand BottomLeftCornerStand => MakeStand(1);

        public StadiumStand LeftStand => MakeStand(2);

        public StadiumStand TopLeftCornerStand => MakeStand(3);

        public StadiumStand TopStand => MakeStand(4);

        public StadiumStand TopRightCornerStand => MakeStand(5);

        public StadiumStand RightStand => MakeStand(6);

        public StadiumStand BottomRightCornerStand => MakeStand(7);

        /// <summary>
        /// Each access builds a new list of eight fresh wrappers, in index order 0 to 7.
        /// </summary>
        public List<StadiumStand> Stands => new List<StadiumStand>
        {
            BottomStand,
            BottomLeftCornerStand,
            LeftStand,
            TopLeftCornerStand,
            TopStand,
            TopRightCornerStand,
            RightStand,
            BottomRightCornerStand
        };
    }
}
