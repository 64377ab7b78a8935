/*
 * StadiumCapacityChange is a StadiumUpgradeSchedule record that adds the capacity and seating
 * capacity a stadium will have, both stored as ints at Schema.lrq offsets. Stadium.CapacityChanges
 * finds these records through the inherited CurrentStadiumAddress.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class StadiumCapacityChange : StadiumUpgradeSchedule
    {
        public StadiumCapacityChange(Address address, IGameEntity dataFile) : base(address, dataFile)
        {
        }

        public int NewCapacity
        {
            get { return Context.Status.dzl(Address + Schema.lrq.dkh); }
            set { Context.Status.ear(value, Address + Schema.lrq.dkh); }
        }

        public int NewSeatingCapacity
        {
            get { return Context.Status.dzl(Address + Schema.lrq.dki); }
            set { Context.Status.ear(value, Address + Schema.lrq.dki); }
        }

        public override string ToString()
        {
            // CurrentStadium resolves to null when no stadium matches, and the name slot is then
            // left empty.
            return string.Format("Stadium: {0} | NewCapacity: {1} | NewSeatingCapacity: {2} | StartDate: {3} | EndDate: {4}",
                CurrentStadium?.Name, NewCapacity, NewSeatingCapacity, StartDate, EndDate);
        }
    }
}
