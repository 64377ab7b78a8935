using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class LivedInCountry : BaseObject
    {
        private Team _team;

        public LivedInCountry(Address addr, IGameEntity refs) : base(addr, refs)
        {
            _team = Team;
        }


        ///<summary>Address of the corresponding team</summary>
        public Team Team => _team != null ? _team : new Team(TeamAddress, Context);


        /// <summary>
        /// Stored as 16 bits, so the range is -32768 to 32767 days.
        /// </summary>
        public short DaysPassed
        {
            get => Context.Status.ReadInt16(Address + (int)FieldOffsets2.LIVED_IN_COUNTRIES.DAYS_PASSED);
            set { Context.Status.WriteInt16(value, Address + (int)FieldOffsets2.LIVED_IN_COUNTRIES.DAYS_PASSED); }
        }

        public override string ToString()
        {
            var team = new Team(TeamAddress, Context);
            return $"Team Address: {TeamAddress.ToString("X")} - Team Name {team.ToString()} - Days: {DaysPassed.ToString()}";
        }
    }
}
