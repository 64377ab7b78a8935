using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    internal partial class League : BaseObject
    {
        /// <summary>
        /// Reputation is read and written through this lookup, not through a fixed field offset.
        /// </summary>
        private LeagueLookup _currentTeamPresence;

        public League(Address addr, IGameEntity refs) : base(addr, refs)
        {
            _currentTeamPresence = new LeagueLookup(this);
        }

        public int CompareByName(League other)
        {
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Orders by Name only, with a culture-sensitive comparison, so two leagues with the same
        /// name compare equal. Any object that is not a League fails the cast.
        /// </summary>
        public override int CompareTo(object obj)
        {
            var other = (League)obj;
            return Name.CompareTo(other.Name);
        }

        public int ID => Context.Status.ReadInt32(Address + FieldOffsets2.LeagueAddresses.ID);
        public int ID2 => Context.Status.ReadInt32(Address + FieldOffsets2.LeagueAddresses.ID2);
        public int RowID => Context.Status.ReadInt32(Address + FieldOffsets2.LeagueAddresses.RowID);

        /// <summary>
        /// Prefers the nation name, then the continent name, then the name alone. For example
        /// nation X, league Y and reputation 150 give "X - Y (150)".
        /// </summary>
        public override string ToString()
        {
            string leagueCountry;
            if (Nation != null)
                leagueCountry = Nation.Name;
            else
                leagueCountry = "";

            if (string.IsNullOrEmpty(leagueCountry))
            {
                if (Continent is null)
                    return $"{Name} ({Reputation})";

                var continent = Continent.Name;
                if (string.IsNullOrEmpty(continent))
                    return $"{Name} ({Reputation})";

                return $"{continent} - {Name} ({Reputation})";
            }

            return $"{leagueCountry} - {Name} ({Reputation})";
        }

        /// <summary>Name</summary>
        public string Name => Context.Status.ReadString(Address + FieldOffsets2.LeagueAddresses.Name, true);

        /// <summary>Short name</summary>
        public string ShortName => Context.Status.ReadString(Address + FieldOffsets2.LeagueAddresses.ShortName, true);

        public string SearchableNames
        {
            get
            {
                // Built once with diacritics removed. An empty name is re-read on every call, and
                // a rename after the first read is not picked up.
                if (string.IsNullOrEmpty(searchNamesCache))
                {
                    searchNamesCache = Name;
                    searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                }

                return searchNamesCache;
            }
        }

        public Continent Continent
        {
            get
            {
                Address addr = Context.Status.ReadAddress(Address + FieldOffsets2.LeagueAddresses.ContinentAddress);
                // A zero address means no continent. ToString relies on the null to fall back.
                return addr > (Address)0 ? new Continent(addr, Context) : null;
            }
        }

        public Nation Nation
        {
            get
            {
                Address addr = Context.Status.ReadAddress(Address + FieldOffsets2.LeagueAddresses.NationAddress);
                return addr > (Address)0 ? new Nation(addr, Context) : null;
            }
        }

        public byte PreviousReputation
        {
            get => Context.Status.ReadByte(Address + FieldOffsets2.LeagueAddresses.PreviousReputation);
            set => Context.Status.WriteByte(value, Address + FieldOffsets2.LeagueAddresses.PreviousReputation);
        }

        public short Reputation
        {
            get { return _currentTeamPresence.Position; }
            set
            {
                // Stores the value as the previous reputation too, cast to a byte, so it wraps:
                // 300 is stored as 44 and -1 as 255. The lookup position keeps the full short.
                PreviousReputation = (byte)value;
                _currentTeamPresence.Position = value;
            }
        }

        public CompetitionStageType LeagueType
        {
            get
            {
                // The first int of the rules record is matched against the Normal and Groups
                // values learned earlier. Those values live in FieldOffsets2, so every League
                // shares them. Once both are known, any other value is Unknown without reading
                // stages.
                int rulesValue = Context.Status.ReadInt32(Rules.Address);

                //First look for the cache
                if (rulesValue == FieldOffsets2.LeagueAddresses.TypeGroups)
                    return CompetitionStageType.Groups;
                else if (rulesValue == FieldOffsets2.LeagueAddresses.TypeNormal)
                    return CompetitionStageType.Normal;
                else if (FieldOffsets2.LeagueAddresses.TypeGroups != -1 && FieldOffsets2.LeagueAddresses.TypeNormal != -1)
                    return CompetitionStageType.Unknown;

                // Reached only when the value matches neither known type and at least one of them
                // is still -1. The last stage then decides.
                var stages = Rules.Stages;
                if (stages is null || stages.Count == 0)
                    return CompetitionStageType.Unknown;

                var stage = stages.LastOrDefault();
                if (stage is null)
                    return CompetitionStageType.Unknown;

                // Standings are checked before groups, so a stage that has both counts as Normal.
                // Its rules value becomes the cached Normal value.
                var currentStageWithStandings = stage.Standings;
                if (currentStageWithStandings != null && currentStageWithStandings.Count > 0)
                {
                    FieldOffsets2.LeagueAddresses.TypeNormal = rulesValue;
                    return CompetitionStageType.Normal;
                }

                var currentStageWithGroups = stage.Groups;
                if (currentStageWithGroups != null && currentStageWithGroups.Count > 0)
                {
                    FieldOffsets2.LeagueAddresses.TypeGroups = rulesValue;
                    return CompetitionStageType.Groups;
                }

                return CompetitionStageType.Unknown;
            }
        }

        /// <summary>Background Color</summary>
        public Color2 BackgroudColor
        {
            get
            {
                Address addr = Address + FieldOffsets2.LeagueAddresses.BackgroundColor;
                return Context.Status.ReadColor(addr);
            }
            set
            {
                var addr = Address + FieldOffsets2.LeagueAddresses.BackgroundColor;
                Context.Status.WriteColor(value, addr);
            }
        }

        /// <summary>Fore ground color</summary>
        public Color2 ForegroundColor
        {
            get
            {
                Address addr = Address + FieldOffsets2.LeagueAddresses.ForegroundColor;
                return Context.Status.ReadColor(addr);
            }
            set
            {
                var addr = Address + FieldOffsets2.LeagueAddresses.ForegroundColor;
                Context.Status.WriteColor(value, addr);
            }
        }

        /// <summary>Trim color</summary>
        public Color2 TrimColor
        {
            get
            {
                Address addr = Address + FieldOffsets2.LeagueAddresses.TrimColor;
                return Context.Status.ReadColor(addr);
            }
            set
            {
                var addr = Address + FieldOffsets2.LeagueAddresses.TrimColor;
                Context.Status.WriteColor(value, addr);
            }
        }

        /// <summary>WinterBall Color</summary>
        public Color2 WinterBallColor
        {
            get
            {
                Address addr = Address + FieldOffsets2.LeagueAddresses.WinterBallColor;
                return Context.Status.ReadColor(addr);
            }
            set
            {
                var addr = Address + FieldOffsets2.LeagueAddresses.WinterBallColor;
                Context.Status.WriteColor(value, addr);
            }
        }

        /// <summary>WinterBall Start Date</summary>
        public DateTime WinterBallStartDate
        {
            get { return Context.Status.ReadDate(Address + FieldOffsets2.LeagueAddresses.WinterBallStartDate, true, null); }
            set { Context.Status.WriteDate(value, Address + FieldOffsets2.LeagueAddresses.WinterBallStartDate); }
        }

        /// <summary>WinterBall End Date</summary>
        public DateTime WinterBallEndDate
        {
            get { return Context.Status.ReadDate(Address + FieldOffsets2.LeagueAddresses.WinterBallEndDate, true, null); }
            set { Context.Status.WriteDate(value, Address + FieldOffsets2.LeagueAddresses.WinterBallEndDate); }
        }

        /// <summary>
        /// Taken from the last stage only. It is null when there is no stage or that stage has no
        /// prize money.
        /// </summary>
        public List<CompetitionStagePrizeMoneyItem> PrizeMoney => Rules.Stages.LastOrDefault()?.PrizeMoney?.PrizeMoneyValues;

        /// <summary>
        /// Re-reads the pointer and builds a new wrapper on every access.
        /// </summary>
        public CompetitionRules Rules => new CompetitionRules(Context.Status.ReadAddress(Address + FieldOffsets2.LeagueAddresses.Rules), Context);
    }
}
