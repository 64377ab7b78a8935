using System;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Framework.GameObjects
{
    public enum UnhappinessItemReferenceType
    {
        None = 0,
        Person = 0x01,
        Team = 0x02,
        Competition = 0x03,
        Nation = 0x04,
        Continent = 0x05
    }
}

namespace Norvatec.Framework.GameObjects.Contracts
{
    /// <summary>
    /// Codes wrap: MCL through STL take 0 to 11 and Unset is 12, while GK through MC take 49 to 63;
    /// no member has 50.
    /// </summary>
    public enum LoanPlayerPosition
    {
        Unset = 12,
        Unset2 = 48,
        GK = 49,
        DR = 51,
        DCR = 52,
        DC = 53,
        DCL = 54,
        DL = 55,
        WBR = 56,
        DMR = 57,
        DM = 58,
        DML = 59,
        WBL = 60,
        MR = 61,
        MCR = 62,
        MC = 63,
        MCL = 0,
        ML = 1,
        AMR = 2,
        AMCR = 3,
        AMC = 4,
        AMCL = 5,
        AML = 6,
        STR = 7,
        STCR = 8,
        STC = 9,
        STCL = 10,
        STL = 11,
    }
}

namespace Norvatec.Framework.GameObjects.Enums
{
    /// <summary>
    /// Bit flags with gaps (bits 0-2, 12-16, 20, 24, 26); combine with | and test each bit on its
    /// own.
    /// </summary>
    [Flags]
    enum LoanClausesType
    {
        CanPlayAgainstOwnTeam = 1 << 0,
        CanPlayInCupMatches = 1 << 1,
        CanBeRecalled = 1 << 2,
        LoanCannotBeTerminated = 1 << 12,
        CanPlayForParentClubsReserveTeam = 1 << 13,
        WorkPermitLoan = 1 << 14,
        CanPlayAgainstParentClubsBTeam = 1 << 15,
        CanPlayForParentClub = 1 << 16,
        CanPlayForParentClubInCupMatches = 1 << 20,
        TrainsWithParentClub = 1 << 24,
        OnSeasonLongLoanToAffiliateExemptFromParentClubSalaryCap = 1 << 26,
    }
}
