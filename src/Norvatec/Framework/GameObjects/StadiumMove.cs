/*
 * StadiumMove extends StadiumUpgradeSchedule with the fields of a planned move of a team to
 * another stadium: target and alternative stadium addresses, a date, attendance and money figures,
 * all at Schema.lrq offsets. Team, NewStadium and AlternativeStadium store only addresses. They
 * resolve them on each read by a linear search of the context's lists, so an address with no
 * matching entry gives null rather than a new wrapper. Club is derived from Team and is null
 * whenever the team cannot be found.
 */
using Norvatec.Framework.IO;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class StadiumMove : StadiumUpgradeSchedule
    {
        public StadiumMove(Address address, IGameEntity dataFile) : base(address, dataFile)
        {
        }

        /// <summary>
        /// Read-only; there is no stored club address, so changing the club means setting Team.
        /// </summary>
        public Club Club => Team?.Club;

        public Team Team
        {
            get { return FindTeam(TeamAddress); }
            // Null stores Address.Zero, which the getter then resolves by the same search as any
            // other address.
            set { TeamAddress = value != null ? value.Address : Address.Zero; }
        }

        public Stadium NewStadium
        {
            // Resolved through the inherited FindStadium, which scans mfm for an exact Address
            // match.
            get { return FindStadium(NewStadiumAddress); }
            set { NewStadiumAddress = value != null ? value.Address : Address.Zero; }
        }

        public Stadium AlternativeStadium
        {
            get { return FindStadium(AlternativeStadiumAddress); }
            set { AlternativeStadiumAddress = value != null ? value.Address : Address.Zero; }
        }

        public Address NewStadiumAddress
        {
            get => Context.Status.dzm(Address + Schema.lrq.dju);
            set => Context.Status.eaq(value, Address + Schema.lrq.dju);
        }

        public Address AlternativeStadiumAddress
        {
            get => Context.Status.dzm(Address + Schema.lrq.djv);
            set => Context.Status.eaq(value, Address + Schema.lrq.djv);
        }

        public System.DateTime LatestMoveDate
        {
            get => Context.Status.dzi(Address + Schema.lrq.djy);
            set => Context.Status.eak(value, Address + Schema.lrq.djy);
        }

        public int FutureStadiumDevelopmentFund
        {
            get => Context.Status.dzl(Address + Schema.lrq.dkg);
            set => Context.Status.ear(value, Address + Schema.lrq.dkg);
        }

        public int NewExpectedAttendance
        {
            get => Context.Status.dzl(Address + Schema.lrq.dkb);
            set => Context.Status.ear(value, Address + Schema.lrq.dkb);
        }

        public int ExpectedMinimumAttendance
        {
            get => Context.Status.dzl(Address + Schema.lrq.dke);
            set => Context.Status.ear(value, Address + Schema.lrq.dke);
        }

        public int ExpectedMaximumAttendance
        {
            get => Context.Status.dzl(Address + Schema.lrq.dkf);
            set => Context.Status.ear(value, Address + Schema.lrq.dkf);
        }

        public int ExpectedSeasonTicketsSold
        {
            get => Context.Status.dzl(Address + Schema.lrq.dkc);
            set => Context.Status.ear(value, Address + Schema.lrq.dkc);
        }

        public int StadiumRentalCashAmount
        {
            get => Context.Status.dzl(Address + Schema.lrq.dkd);
            set => Context.Status.ear(value, Address + Schema.lrq.dkd);
        }

        public sbyte LikelihoodOfStadiumMove
        {
            // Signed byte, so stored values run from -128 to 127.
            get => Context.Status.dzn(Address + Schema.lrq.dka);
            set => Context.Status.eay(value, Address + Schema.lrq.dka);
        }

        public override string ToString()
        {
            return string.Format("{0} | CurrentStadium: {1} | AlternativeStadium: {2} | NewStadium: {3} | StartDate: {4} | EndDate: {5}",
                Club?.Name, CurrentStadium?.Name, AlternativeStadium?.Name, NewStadium?.Name, StartDate, EndDate);
        }

        private Team FindTeam(Address address)
        {
            // Linear scan of mfb on every call; the first entry whose Address matches wins, and
            // null comes back when none does.
            return Context.mfb.FirstOrDefault(a => a.Address == address);
        }
    }
}
