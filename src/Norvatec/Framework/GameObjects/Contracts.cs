/*
 * Two enums: the kinds of object an unhappiness item can refer to, with None as 0, and bit flags
 * for loan clauses.
 */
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

namespace Norvatec.Framework.GameObjects.Enums
{
    /// <summary>
    /// Each member is a single bit, so clauses combine with |: CanPlayInCupMatches | CanBeRecalled
    /// is 2 | 4 = 6, and HasFlag tests one.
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
