/*
 * Exposes six signed-byte counters of additional staff (coaching, physios, sport scientists,
 * performance analysts, scouts, recruitment analysts) at offsets from Offsets.GamerStaffAdvised,
 * read and written directly in memory. Two helpers compute a board minimum from a team's
 * reputation using fixed bands and never read this object's memory. Each helper returns 0 for a
 * null team.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal class GamerStaffAdvised : BaseObject
{
    public GamerStaffAdvised(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal sbyte AdditionalNumberOfCoachingStaff
    {
        // Each counter holds -128 to 127, and writes store the given value with no range check,
        // the same for all six counters.
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfCoachingStaff);
        set => GameContext.ProcessHandler.WriteSByte(value, MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfCoachingStaff);
    }

    internal sbyte AdditionalNumberOfPhysios
    {
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfPhysios);
        set => GameContext.ProcessHandler.WriteSByte(value, MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfPhysios);
    }

    internal sbyte AdditionalNumberOfSportScientists
    {
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress
            + Offsets.GamerStaffAdvised.AdditionalNumberOfSportScientists);
        set => GameContext.ProcessHandler.WriteSByte(value,
            MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfSportScientists);
    }

    internal sbyte AdditionalNumberOfPerformanceAnalysts
    {
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress
            + Offsets.GamerStaffAdvised.AdditionalNumberOfPerformanceAnalysts);
        set => GameContext.ProcessHandler.WriteSByte(value,
            MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfPerformanceAnalysts);
    }

    internal sbyte AdditionalNumberOfScouts
    {
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfScouts);
        set => GameContext.ProcessHandler.WriteSByte(value, MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfScouts);
    }

    internal sbyte AdditionalNumberOfRecruitmentAnalysts
    {
        get => GameContext.ProcessHandler.GetSByte(MemoryAddress
            + Offsets.GamerStaffAdvised.AdditionalNumberOfRecruitmentAnalysts);
        set => GameContext.ProcessHandler.WriteSByte(value,
            MemoryAddress + Offsets.GamerStaffAdvised.AdditionalNumberOfRecruitmentAnalysts);
    }

    /// <summary>
    /// The bands are upper-exclusive and checked in order: reputation 999 gives 1, 3999 gives 3,
    /// 4000 gives 6, and 8000 or more gives 14. Negative reputations fall into the first band.
    /// </summary>
    internal sbyte GetBoardMinimumNumberOfScoutsAdvised(Team team)
    {
        if (team is null)
        {
            return 0;
        }

        var reputation = team.Reputation;
        return reputation switch
        {
            < 1000 => 1,
            < 4000 => 3,
            < 6000 => 6,
            < 8000 => 8,
            _ => 14
        };
    }

    /// <summary>
    /// Uses the same reputation bands as the scouts helper with different counts: 500 gives 2, 5000
    /// gives 6, 7999 gives 9, and 8000 or more gives 13.
    /// </summary>
    internal sbyte GetBoardMinimumNumberOfOtherStaffAdvised(Team team)
    {
        if (team is null)
        {
            return 0;
        }

        var reputation = team.Reputation;
        return reputation switch
        {
            < 1000 => 2,
            < 4000 => 3,
            < 6000 => 6,
            < 8000 => 9,
            _ => 13
        };
    }
}
