/*
 * Wraps a contract record held in game memory, reading and writing each field directly at
 * MemoryAddress plus a fixed offset, so the only thing held locally is the owning team. The team
 * is resolved lazily through GameContext.Teams and cached until TeamAddress is reassigned. Club
 * and the debug text both go through that cache. The kind of contract record is told apart by its
 * measured object size.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Newtonsoft.Json;
using System;

namespace Norvatec.Framework.GameObjects.Contracts
{
    using Language = LocaleNameBook;
    internal class BasicContract : Contract
    {
        private Team _ContractTeam;

        public BasicContract(Address memoryAddress, GameContext gameContext)
            : base(memoryAddress, gameContext) { }

        // Team (Fmrte.Framework.GameObjects.Team)
        // Changing the teamId will also delete the cached team object
        [JsonIgnore]
        public Address TeamAddress
        {
            get => GameContext.Memory.ReadAddress(MemoryAddress + Cc.TEAM_ADDRESS);
            set
            {
                GameContext.Memory.WriteAddress(value, MemoryAddress + Cc.TEAM_ADDRESS);
                // Clearing the cache makes the next Team read resolve the new address; without it,
                // Team and Club would keep returning the previous team.
                _ContractTeam = null;
            }
        }

        [JsonIgnore]
        public Address PersonAddress
        {
            get => GameContext.Memory.ReadAddress(MemoryAddress + Cc.PERSON_ADDRESS);
            set => GameContext.Memory.WriteAddress(value, MemoryAddress + Cc.PERSON_ADDRESS);
        }

        // Job info
        public JobType JobType
        {
            get => (JobType)GameContext.Memory.ReadUI8(MemoryAddress + Cc.JOB_TYPE);
            set => GameContext.Memory.WriteUI8((byte)value, MemoryAddress + Cc.JOB_TYPE);
        }

        public string Job
        {
            get
            {
                var jobType = JobType;

                // Defined values get a localised name, falling back to the enum name split at its
                // capitals. Any other byte yields the localised Unknown label followed by the raw
                // number, for example "Unknown (42)".
                if (Enum.IsDefined(typeof(JobType), jobType))
                    return Language.Get($"/MainWindow/JobType/{jobType}/@Name", StringHelper.SplitCamelCase(jobType.ToString(), " "));

                return $"{Language.Get("/MainWindow/Common/Unknown/@Name", "Unknown")} ({(int)JobType})";
            }
        }

        /// <summary>
        /// Null whenever no team resolves from TeamAddress.
        /// </summary>
        public AbstractClub Club => Team?.Club;

        [JsonIgnore]
        internal virtual ContractClassType ContractClassType
        {
            get
            {
                // A negative size means the object could not be measured and is reported as
                // Unknown. Otherwise the size is matched against the known class sizes, and any
                // size that matches none of them is also Unknown.
                var size = CalculateObjectSize();
                if (size < 0)
                    return ContractClassType.Unknown;

                if (size == Cc.CLASS_SIZE_BASIC_CONTRACT)
                    return ContractClassType.BasicContract;
                else if (size == Cc.CLASS_SIZE_NORMAL_CONTRACT)
                    return ContractClassType.NormalContract;
                else if (size == Lc.CLASS_SIZE_LOAN_CONTRACT)
                    return ContractClassType.LoanContract;
                else if (size == Cc.CLASS_SIZE_AFFILIATED_CLUB_CONTRACT)
                    return ContractClassType.AffiliatedClubContract;
                else
                    return ContractClassType.Unknown;
            }
        }

        protected Team Team
        {
            get
            {
                // The team is looked up once, on first access. A null result is not cached, so the
                // lookup repeats on every read until a team is found.
                if (_ContractTeam == null)
                    _ContractTeam = this.GameContext.Teams.GetTeamFromAddress(TeamAddress);
                return _ContractTeam;
            }
        }

        internal override string ToDebugString()
            => $"Team: {Team?.Name}";
    }
}
