/*
 * StadiumUpgradeSchedule is the shared base of StadiumCapacityChange and StadiumMove. It holds the
 * row id, team address, current stadium address and start and end dates at Schema.lrq offsets, and
 * it resolves addresses to stadium objects through FindStadium.
 */
using Norvatec.Framework.IO;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class StadiumUpgradeSchedule : BaseObject
    {
        public StadiumUpgradeSchedule(Address address, IGameEntity dataFile) : base(address, dataFile)
        {
        }

        public int RowId
        {
            get => Context.Status.dzl(Address + Schema.lrq.djr);
            set => Context.Status.ear(value, Address + Schema.lrq.djr);
        }

        public Stadium CurrentStadium
        {
            get { return FindStadium(CurrentStadiumAddress); }
            // Null stores Address.Zero; otherwise only the stadium's Address is kept, and each
            // read searches again.
            set { CurrentStadiumAddress = value != null ? value.Address : Address.Zero; }
        }

        public Address TeamAddress
        {
            get => Context.Status.dzm(Address + Schema.lrq.djs);
            set => Context.Status.eaq(value, Address + Schema.lrq.djs);
        }

        public Address CurrentStadiumAddress
        {
            get => Context.Status.dzm(Address + Schema.lrq.djt);
            set => Context.Status.eaq(value, Address + Schema.lrq.djt);
        }

        public System.DateTime StartDate
        {
            get => Context.Status.dzi(Address + Schema.lrq.djw);
            set => Context.Status.eak(value, Address + Schema.lrq.djw);
        }

        public System.DateTime EndDate
        {
            get => Context.Status.dzi(Address + Schema.lrq.djx);
            set => Context.Status.eak(value, Address + Schema.lrq.djx);
        }

        protected Stadium FindStadium(Address address)
        {
            // Scans mfm on each call and returns the first stadium with an exactly equal Address,
            // or null; subclasses use it for their own stadium links.
            return Context.mfm.FirstOrDefault(a => a.Address == address);
        }

        public override string ToString()
        {
            // A Team wrapper is built only for a valid pointer, so an unset team leaves the club
            // slot empty.
            var team = Norvatec.Framework.IO.Address.IsValidPointer(TeamAddress) ? new Team(TeamAddress, Context) : null;

            return string.Format("{0} | CurrentStadium: {1} | StartDate: {2} | EndDate: {3}",
                team?.Club?.Name, CurrentStadium?.Name, StartDate, EndDate);
        }
    }
}
