/*
 * Wraps a competition stage that lives in another process's memory, reading each field through
 * GameContext.MemoryAPI at offsets taken from GetStageAddresses(). The parent stage, settings and
 * competition are found by following stored pointers, and only the competition lookup is cached.
 * Fixtures come from the fixture manager's list, filtered by competition, stage index and the
 * competition's date window. The team list is read from a two-level array structure, and SwapTeams
 * rewrites pointers in that same structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Norvatec.Framework.GameObjects.CompetitionStagesSettings;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace Norvatec.Framework.GameObjects.CompetitionStages;

internal abstract partial class CompetitionStage : BaseObject
{
    /// <summary>
    /// Cache for Competition; it is set only by a successful lookup, so while it stays null every
    /// access reads memory and searches again.
    /// </summary>
    private League? _competition;

    public CompetitionStage(Norvatec.Framework.IO.Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal abstract CompetitionStageType Type { get; }

    protected virtual CompetitionStageAddresses GetStageAddresses() => GetStructure();

    public virtual CompetitionStage? ParentStage
    {
        get
        {
            // An invalid pointer means no parent, and a valid one is resolved through the
            // StageInstances registry.
            Address address = GameContext.MemoryAPI.ReadPointerAddress(MemoryAddress + GetStageAddresses().spl_ParentStage);

            if (!address.IsValidPointer())
                return null;

            return GameContext.StageInstances.GetInstance(address);
        }
    }

    public virtual StageSettings? StageSettings
    {
        get
        {
            Address address = GameContext.MemoryAPI.ReadPointerAddress(MemoryAddress + GetStageAddresses().spl_StageSetting);

            if (!address.IsValidPointer())
                return null;

            // A fresh settings wrapper is built on every read, so callers holding one local copy
            // avoid repeated memory reads.
            return new StageSettings(address, GameContext);
        }
    }
    public bool CanHavePrizeMoney
    {
        get
        {
            StageSettings? stageSettings = StageSettings;

            if (stageSettings == null)
                return false;

            // Only these three settings kinds allow prize money; any other kind, or missing
            // settings, gives false.
            if (stageSettings is LeagueStageSettings || stageSettings is CupStageSettings || stageSettings is GroupStageSettings)
                return true;

            return false;
        }
    }
    public virtual int StageIndex => GameContext.MemoryAPI.ReadInt32(MemoryAddress + GetStageAddresses().i32_StageIndex);
    public virtual League? Competition
    {
        get
        {
            if (_competition == null)
            {
                Address address = GameContext.MemoryAPI.ReadPointerAddress(MemoryAddress + GetStageAddresses().spl_ActualCompetition);

                if (address.IsValidPointer())
                {
                    // Matches by memory address against the already loaded competitions, not by
                    // building a new object.
                    _competition = GameContext.Competitions.FirstOrDefault(cmp => cmp.MemoryAddress == address);

                    // Nothing is cached on failure, so this error is logged again on each later
                    // access.
                    if (_competition == null)
                        FmrteLogger.Logger.Error("Competition Stage not found, Stage: " + StageSettings?.StageName?.Name);
                }
            }

            return _competition;
        }
    }

    public virtual List<Fixture> Fixtures
    {
        get
        {
            League? competition = Competition;
            StageSettings? stageSettings = StageSettings;
            League? compType = stageSettings?.Competition;

            // When the settings name a competition, it takes precedence over the stage's own
            // competition pointer for fixture matching.
            if (compType != null)
            {
                if (compType != competition)
                {
                    competition = compType;
                }
            }

            if (competition != null)
            {
                int stageIndex;
                DateTime competitionStartDate;
                DateTime competitionEndDate;

                CompetitionStage? parent;

                // Both bounds are inclusive in the filter below.
                competitionStartDate = competition.ActualCompetition!.StartDate;
                competitionEndDate = competition.ActualCompetition!.EndDate;

                parent = ParentStage;
                stageIndex = StageIndex;

                // A stage with a parent is matched on the parent's index instead of its own.
                if (parent != null)
                    stageIndex = parent.StageIndex;

                // A fixture is kept only if it has a competition at the same address, the chosen
                // stage index and a date inside the window; results are sorted by date.
                return [.. GameContext.FixtureMenagementDate.Fixtures.Where(x => x.Competition != null).Where(x => x.Competition!.MemoryAddress == competition.MemoryAddress).Where(x => x.StageIndex == stageIndex).Where(x =>
                 {
                     DateTime date = x.Date;
                     return date >= competitionStartDate && date <= competitionEndDate;
                 }).OrderBy(x => x.Date)];
            }

            return [];
        }
    }

    public virtual List<Team> Teams => [.. TeamsByIndex.Select(x => x.Team).Where(x => x != null)];

    internal virtual List<TeamStageContainer> TeamsByIndex
    {
        get
        {
            List<TeamStageContainer> container = [];

            int indexArrayNum = 0;
            // TeamsArrayAddress holds a pointer to an array header whose first pointer is the
            // element buffer; the count is read from that header at ArraySizeOffset.
            Address indexArray = GameContext.MemoryAPI.ReadPointerAddress(TeamsArrayAddress);
            Address teamsArray = GameContext.MemoryAPI.ReadPointerAddress(indexArray);

            int size = GameContext.MemoryAPI.ReadArraySize(indexArray + GameContext.MemoryAPI.ArraySizeOffset);

            while (indexArrayNum < size)
            {
                // Slot i sits at i * TeamPointerSize from the buffer start, for example slot 3
                // with 8-byte pointers is at offset 24.
                Address teamAddress = GameContext.MemoryAPI.ReadPointerAddress(teamsArray + indexArrayNum * TeamPointerSize);
                Team? team = teamAddress.IsValidPointer() ? new Team(teamAddress, GameContext) : null;

                // Slots with invalid pointers are kept with a null team so each container's index
                // matches its slot position.
                container.Add(new TeamStageContainer(indexArrayNum, team));
                indexArrayNum++;
            }

            return container;
        }
    }

    protected virtual Address TeamsArrayAddress => TeamsMemoryAddressOffset;
    /// <summary>
    /// With an undefined array address the stride is 0, so every slot reads the same location.
    /// </summary>
    protected virtual int TeamPointerSize => TeamsArrayAddress == Address.Undefined ? 0 : GameContext.MemoryAPI.PointerSize;

    internal string GetFriendlyName()
    {
        var stageSettings = StageSettings;
        var stageName = stageSettings?.StageName?.Name ?? "";

        // Without a stage name, the name falls back to the type, plus the settings' competition
        // name when that differs from the stage's own competition.
        if (string.IsNullOrWhiteSpace(stageName))
        {
            var competition = Competition;
            var stageEditorCompetitionType = stageSettings?.Competition;

            if (competition != stageEditorCompetitionType)
            {
                if (stageEditorCompetitionType != null)
                    return $"{Type} ({stageEditorCompetitionType.Name})";
            }

            return Type.ToString();
        }

        return stageName;
    }

    public override string ToString() => ToDebugString();

    internal override string ToDebugString() => $"{Competition?.Name} - Stage: {StageIndex} - Type: {Type} - StageName: {StageSettings?.StageName?.Name}";

    internal virtual bool SwapTeams(Team originalTeam, Team newTeam)
    {
        if (originalTeam == null || newTeam == null)
            return false;

        int indexArrayNum = 0;

        var indexArray = GameContext.MemoryAPI.ReadPointerAddress(TeamsArrayAddress);
        var teamsArray = GameContext.MemoryAPI.ReadPointerAddress(indexArray);

        int size = GameContext.MemoryAPI.ReadArraySize(indexArray + GameContext.MemoryAPI.ArraySizeOffset);
        bool res = false;

        while (indexArrayNum < size)
        {
            var teamAddress = GameContext.MemoryAPI.ReadPointerAddress(teamsArray + indexArrayNum * TeamPointerSize);

            // The else-if keeps a slot just rewritten from being matched again; if both arguments
            // share an address, only this branch runs.
            if (teamAddress == originalTeam.MemoryAddress)
            {
                GameContext.MemoryAPI.WritePointer(newTeam.MemoryAddress, teamsArray + indexArrayNum * TeamPointerSize);
                res |= true;
            }
            else if (teamAddress == newTeam.MemoryAddress)
            {
                GameContext.MemoryAPI.WritePointer(originalTeam.MemoryAddress, teamsArray + indexArrayNum * TeamPointerSize);
                res |= true;
            }

            indexArrayNum++;
        }

        // True when at least one slot was written.
        return res;
    }

    internal bool IsTeamInThisStage(Team team)
    {
        // Compares by memory address, so different wrapper objects for the same team count as a
        // match.
        return TeamsByIndex.Any(x => x.Team != null && x.Team.MemoryAddress == team.MemoryAddress);
    }
}
