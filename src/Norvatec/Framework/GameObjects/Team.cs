/*
 * Wraps a team record that lives in game memory at a fixed address, reading and writing every
 * field through Context.Status at offsets taken from the Schema. Club and Stadium objects are
 * cached after the first lookup, and the cache is cleared whenever the matching pointer is
 * written, so the next read rebuilds it from the new address. League, European competition and
 * next match are rebuilt on every read. Manager, captain and sub-captain are found by searching
 * the context's loaded staff and player lists for the stored address.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Norvatec.Framework.GameObjects
{
    partial class Team : BaseObject
    {
        /// <summary>
        /// Built once in the constructor around this team, and Reputation reads and writes
        /// TeamRating through it.
        /// </summary>
        private readonly TeamAccessor reputation;

        /// <summary>
        /// Cached Club wrapper; null means it has not been built yet or was cleared by the
        /// ClubAddress setter.
        /// </summary>
        private Club club;
        /// <summary>
        /// Cached Stadium wrapper; null means it has not been resolved yet or was cleared when the
        /// stadium pointer was written.
        /// </summary>
        private Stadium stadium;

        public Team(IO.Address address, IGameEntity memory)
            : base(address, memory)
        {
            this.reputation = new TeamAccessor(this);
        }

        /// <summary>
        /// ID goes through the base class's LoadCachedId, while RowID and ID2 below read memory
        /// directly on every access.
        /// </summary>
        public override int ID => this.LoadCachedId(this.Address + (int)this.Schema.TeamIds.ID);

        public int RowID => this.Context.Status.ReadInt32(this.Address + (int)this.Schema.TeamIds.RowID);

        public int ID2 => this.Context.Status.ReadInt32(this.Address + (int)this.Schema.TeamIds.ID2);

        [ShowInGUI(false)]
        public IO.Address ClubAddress
        {
            get => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.Club);
            // Writing the pointer drops the cached Club, so the Club getter builds a new wrapper
            // from the new address.
            set
            {
                this.Context.Status.WriteAddress(value, this.Address + this.Schema.Team.Club);
                this.club = null;
            }
        }

        public sbyte Type => this.Context.Status.ReadInt8(this.Address + this.Schema.Team.Type);

        public Club Club
        {
            get
            {
                Club result;
                // If building the Club throws, the exception is swallowed and null is returned
                // without caching anything, so the next read tries again.
                try
                {
                    result = this.club ?? (this.club = new Club(this.ClubAddress, this.Context));
                }
                catch
                {
                    result = null;
                }

                return result;
            }
            set
            {
                // The value's Address is read, so value must not be null.
                this.club = null;
                this.ClubAddress = value.Address;
            }
        }

        public short Reputation
		{
            get => this.reputation.TeamRating;
			set => this.reputation.TeamRating = value;
		}

        /// <summary>
        /// Reading counts the loaded players list. The private setter writes a single byte, so a
        /// count of 300 would be stored as 44 after the cast.
        /// </summary>
        public int NumberOfPlayers
        {
            // The count is that of the players list at Team.Players.
            get => this.Players.Count;
            private set => this.Context.Status.WriteUInt8Value(this.Address + this.Schema.Team.Players, (byte)value, null);
        }

        public IO.Address PlayersListAddress => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.Players);

        private IO.Address StadiumAddressPointer
        {
            get => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.Stadium);
            set
            {
                this.Context.Status.WriteAddress(value, this.Address + this.Schema.Team.Stadium);
                this.stadium = null;
            }
        }

        public Stadium Stadium
        {
            get
            {
                // The stadium is resolved only when nothing is cached.
                if (this.stadium == null)
                {
                    IO.Address stadiumAddress;
                    // A zero pointer means no stadium. Nothing is cached in that case, so each
                    // later read checks the pointer again.
                    if ((stadiumAddress = this.StadiumAddressPointer) != IO.Address.Zero)
                    {
                        // An existing Stadium with the same address from the context's list is
                        // reused, so the team shares that instance. A new wrapper is built only
                        // when none matches.
                        this.stadium = this.Context.Stadiums.Find(s => s.Address == stadiumAddress);
                        if (this.stadium == null)
                        {
                            this.stadium = new Stadium(stadiumAddress, this.Context);
                        }
                    }
                    else
                    {
                        this.stadium = null;
                    }
                }

                return this.stadium;
            }
            set
            {
                // value must not be null. The pointer setter already clears the cache.
                this.StadiumAddressPointer = value.Address;
                this.stadium = null;
            }
        }

        private IO.Address leagueAddress => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.League);

        /// <summary>
        /// A new League is created on every read, and only when the stored pointer passes
        /// IsValidPointer. Otherwise the result is null.
        /// </summary>
        public League League => IO.Address.IsValidPointer(this.leagueAddress) ? new League(this.leagueAddress, this.Context) : null;

        private IO.Address europeanAddress => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.EuropeanCompetition);

        public League EuropeanCompetition =>
            IO.Address.IsValidPointer(this.europeanAddress) ? new League(this.europeanAddress, this.Context) : null;

        public byte NumberOfCompetitions
        {
            get
            {
                var competitions = this.Competitions;
                // A null Competitions list counts as 0, and the count is cast to a byte.
                return (byte)(competitions?.Count ?? 0);
            }
        }

        public NextMatch NextMatch => new NextMatch(this.Context.Status.ReadAddress(this.Address + this.Schema.Team.NextMatch), this.Context);

        public Staff Manager
        {
            get
            {
                var address = this.ManagerAddress;
                // Reading the manager returns whatever Find yields for the staff member whose
                // ManagerAddress equals the team's manager pointer. The setter only copies that
                // staff member's ManagerAddress into the team.
                return this.Context.Staffs.Find(a => a.ManagerAddress == address);
            }

            set
            {
                var address = value.ManagerAddress;
                this.ManagerAddress = address;
            }
        }

        public IO.Address ManagerAddress
        {
            get => this.Context.Status.ReadAddress(this.Address + this.Schema.Team.Manager);
            private set => this.Context.Status.WriteAddress(value, this.Address + this.Schema.Team.Manager);
        }

        public bool ReplacePlayer(Player a, Player b)
        {
            // Captaincy moves from a to b only if the squad switch succeeded. Captain and
            // sub-captain are checked separately, so both roles can transfer in one call.
            var result = this.SwitchPlayersInSquad(a, b);
            if (result)
            {
                if (this.Captain == a)
                {
                    this.Captain = b;
                }

                if (this.SubCaptain == a)
                {
                    this.SubCaptain = b;
                }
            }

            return result;
        }

        public override string ToString()
        {
            // The label is looked up by team type. "_" means no specific name, so the TeamUnknown
            // text is used instead.
            var teamName = LanguageText.SelectText($"/MainWindow/TreeView/Club/Team{this.Type}/@Name", true);
            if (teamName == "_")
            {
                teamName = LanguageText.GetText("/MainWindow/TreeView/Club/TeamUnknown/@Name");
            }

            // An empty label gives the club short name alone. A label such as "B" gives the short
            // name, a space, then "B".
            return teamName == ""
                ? this.Club.ShortName.ToString()
                : $"{this.Club.ShortName} {teamName}";
        }

        internal Player Captain
        {
            get
            {
                // The stored pointer is a player's RecordAddress. An invalid pointer yields null
                // without searching Context.Players.
                var pointer = this.Context.Status.ReadAddress(this.Address + this.Schema.Team.Captain);
                return pointer.IsValidPointer() ? this.Context.Players.FirstOrDefault(pl => pl.RecordAddress == pointer) : null;
            }

            set
            {
                // Assigning null stores Address.Zero.
                var pointer = value != null ? value.RecordAddress : IO.Address.Zero;
                this.Context.Status.WriteAddress(pointer, this.Address + this.Schema.Team.Captain);
            }
        }

        internal Player SubCaptain
        {
            get
            {
                // Same layout and rules as Captain, at the SubCaptain offset.
                var pointer = this.Context.Status.ReadAddress(this.Address + this.Schema.Team.SubCaptain);
                return pointer.IsValidPointer() ? this.Context.Players.FirstOrDefault(pl => pl.RecordAddress == pointer) : null;
            }

            set
            {
                var pointer = value != null ? value.RecordAddress : IO.Address.Zero;
                this.Context.Status.WriteAddress(pointer, this.Address + this.Schema.Team.SubCaptain);
            }
        }

        public bool AllowLicensedKits
        {
            // The stored flag is inverted: licensed kits are allowed when the UnlicensedKits bit
            // is clear.
            get => !this.TeamFlags.HasFlag(TeamFlags.UnlicensedKits);
            set
            {
                // The setter reads the current flags and changes only the UnlicensedKits bit, so
                // all other bits are kept.
                var flags = this.TeamFlags;
                if (value)
                {
                    this.TeamFlags = flags & ~TeamFlags.UnlicensedKits;
                }
                else
                {
                    this.TeamFlags = flags | TeamFlags.UnlicensedKits;
                }
            }
        }

        internal TeamFlags TeamFlags
        {
            // The flags are stored in one byte, so only bits within the low 8 survive the cast on
            // write.
            get => (TeamFlags)this.Context.Status.ReadUInt8(this.Address + this.Schema.Team.Flags);
            set => this.Context.Status.WriteUInt8((byte)value, this.Address + this.Schema.Team.Flags);
        }
    }
}
