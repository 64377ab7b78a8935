/*
 * Wraps one row of a league table in memory: the team pointer, match counts, goals and total
 * points, each read and written directly at a StandingLayout offset. Position is the stored
 * zero-based byte plus one. Team builds a new Team wrapper from the stored address on every
 * access, so no team object is kept.
 */
using static FieldOffsets2;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    class Standing : BaseObject
    {
        public Standing(Address a, IGameEntity b)
            : base(a, b)
        {
        }

        /// <summary>
        /// Adds one to the stored byte, so a stored 0 shows as position 1. The cast back to byte
        /// wraps a stored 255 to 0. There is no setter, so the position cannot be written through
        /// this class.
        /// </summary>
        public byte Position => (byte)(Context.Status.ReadByte(Address + (int)StandingLayout.Position) + 1);

        public Address TeamAddress
        {
            get => Context.Status.ReadAddress(Address + (int)StandingLayout.Team);
            set => Context.Status.Write(value, Address + (int)StandingLayout.Team);
        }

        public Team Team
        {
            get => new Team(TeamAddress, Context);
            // Only the given team's address is stored, so this links the row to an existing team
            // rather than copying that team's data.
            set => TeamAddress = value.Address;
        }

        /// <summary>
        /// Reads the team pointer and builds a Team on each call, then uses Team.ToString for the
        /// text.
        /// </summary>
        public string TeamName => Team.ToString();

        public byte GamesPlayed
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.GamesPlayed);
            set => Context.Status.Write(value, Address + (int)StandingLayout.GamesPlayed);
        }

        public byte Wins
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.Wins);
            set => Context.Status.Write(value, Address + (int)StandingLayout.Wins);
        }

        public byte Draws
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.Draws);
            set => Context.Status.Write(value, Address + (int)StandingLayout.Draws);
        }

        public byte Lost
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.Lost);
            set => Context.Status.Write(value, Address + (int)StandingLayout.Lost);
        }

        public byte GoalsScored
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.GoalsScored);
            set => Context.Status.Write(value, Address + (int)StandingLayout.GoalsScored);
        }

        public byte GoalsAllowed
        {
            get => Context.Status.ReadByte(Address + (int)StandingLayout.GoalsAllowed);
            set => Context.Status.Write(value, Address + (int)StandingLayout.GoalsAllowed);
        }

        /// <summary>
        /// Points are a 16-bit signed value, unlike the one-byte counts above, so they can go
        /// beyond 255 and can be negative.
        /// </summary>
        public short TotalPts
        {
            get => Context.Status.ReadInt16(Address + (int)StandingLayout.TotalPts);
            set => Context.Status.Write(value, Address + (int)StandingLayout.TotalPts);
        }
    }
}
