/*
 * Wraps a contract record at MemoryAddress and reads and writes its fields through the process
 * handler at offsets from Offsets.BasicContract. The team pointer is wrapped lazily into one
 * cached Team, which Club and ToString both reuse. Setting TeamAddress clears that cache, so the
 * next GetTeam call wraps the new address. ContractClassType tells contract kinds apart by
 * comparing CalculateObjectSize against known class sizes.
 */
using System;
using Norvatec.Framework.IO;
using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects;

internal class BasicContract : BaseObject
{
    /// <summary>
    /// Cached wrapper for the team pointer. It is null until GetTeam first runs and is reset
    /// whenever TeamAddress is written.
    /// </summary>
    private Team? _team;

    public BasicContract(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    [JsonIgnore]
    public Address TeamAddress
    {
        get => GameContext.ProcessHandler.GetAddress(MemoryAddress + Offsets.BasicContract.Team);
        set
        {
            GameContext.ProcessHandler.WriteAddress(value, MemoryAddress + Offsets.BasicContract.Team);
            // Drops the cached Team so GetTeam wraps the address just written; without this, Club
            // and ToString would keep reporting the old team.
            this._team = null;
        }
    }

    [JsonIgnore]
    public Address PersonAddress
    {
        get => GameContext.ProcessHandler.GetAddress(MemoryAddress + Offsets.BasicContract.Person);
        set => GameContext.ProcessHandler.WriteAddress(value, MemoryAddress + Offsets.BasicContract.Person);
    }

    public JobType JobType
    {
        // The job is stored as one byte and cast straight to JobType, so values with no named
        // member can come back.
        get => (JobType)GameContext.ProcessHandler.GetByte(MemoryAddress + Offsets.BasicContract.Job);
        set => GameContext.ProcessHandler.WriteByte((byte)value, MemoryAddress + Offsets.BasicContract.Job);
    }

    public string Job
    {
        get
        {
            var enumValue = JobType;
            if (Enum.IsDefined(typeof(JobType), enumValue))
            {
                return
                    $"/MainWindow/JobType/{enumValue}/@Name".GameText(enumValue.ToString().SplitCamelCase(" "));
            }

            // An undefined byte gives the localized unknown label plus the raw number, because
            // Enum.ToString on an undefined value prints its number: a stored 37 with the fallback
            // text yields "Unknown (37)".
            var unknown = "/MainWindow/Common/Unknown/@Name".GameText("Unknown");
            return
                $"{unknown} ({JobType})";
        }
    }

    public AbstractClub? Club => GetTeam()?.Club;

    [JsonIgnore]
    internal virtual ContractClassType ContractClassType
    {
        get
        {
            // A negative size maps to Unknown. The checks run in order and the first match wins,
            // so if two expected sizes were equal the earlier kind would be returned.
            var size = CalculateObjectSize();
            if (size < 0)
            {
                return ContractClassType.Unknown;
            }

            if (size == Offsets.BasicContract.Class)
            {
                return ContractClassType.BasicContract;
            }

            if (size == Offsets.BasicContract.NormalContractClass)
            {
                return ContractClassType.NormalContract;
            }

            if (size == Offsets.ContractLoan.Class)
            {
                return ContractClassType.LoanContract;
            }

            if (size == Offsets.BasicContract.AffiliatedClubContractClass)
            {
                return ContractClassType.AffiliatedClubContract;
            }

            return ContractClassType.Unknown;
        }
    }

    /// <summary>
    /// The first call builds the Team from the current TeamAddress, and later calls return that
    /// same instance. The result is a new object even if the address is not a valid pointer.
    /// </summary>
    protected Team? GetTeam()
    {
        if (this._team is null)
        {
            this._team = new(this.TeamAddress, GameContext);
        }

        return this._team;
    }

    public override string ToString()
    {
        var team = GetTeam();
        // Falls back to "Unknown" when the team's ToString returns null.
        return team?.ToString() ?? "Unknown";
    }
}
