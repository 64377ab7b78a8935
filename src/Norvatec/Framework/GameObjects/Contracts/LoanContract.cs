/*
 * Exposes a loan contract stored in game memory as typed properties on top of FullContract. Each
 * property reads or writes its own field at MemoryAddress plus a sop.ryv offset through
 * GameContext.sjf, and money fields also pass through GameContext.sjg.jvn. Preferred position and
 * role share one 16-bit field split by bit masks. The boolean clause properties all
 * read-modify-write the single LoanClauses flags field through SetClause.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Contracts;

internal class LoanContract : FullContract
{
    /// <summary>
    /// Bits 0–5 (0x3F) of PositionData hold the preferred position, values 0–63.
    /// </summary>
    protected const short PositionMask = 63;

    /// <summary>
    /// Bits 6–12 (0x1FC0) of PositionData hold the preferred role, shifted left by 6.
    /// </summary>
    protected const short RoleMask = 8128;

    /// <summary>
    /// Shared storage for PreferredPosition and PreferredRole, so each setter must keep the other's
    /// bits, which is why both go through SetMaskedBits.
    /// </summary>
    protected short PositionData
    {
        get
        {
            return GameContext.sjf.gmu(MemoryAddress + sop.ryv.ezo);
        }
        set
        {
            GameContext.sjf.gnp(value, MemoryAddress + sop.ryv.ezo);
        }
    }

    public Team LoanedToTeam => new Team(GameContext.sjf.gna(MemoryAddress + sop.ryv.ezj), GameContext);

    /// <summary>
    /// The stored value passes through GameContext.sjg.jvn with displayToDBFormat false on both
    /// read and write, so the number seen here can differ from the raw stored one; LoanMonthlyFee
    /// and UnusedMonthlyFee follow the same pattern at their own offsets.
    /// </summary>
    public long AgreedPrice
    {
        get
        {
            return GameContext.sjg.jvn(GameContext.sjf.gmv(MemoryAddress + sop.ryv.ezk), displayToDBFormat: false);
        }
        set
        {
            GameContext.sjf.gnv(GameContext.sjg.jvn(value, displayToDBFormat: false), MemoryAddress + sop.ryv.ezk);
        }
    }

    public long LoanMonthlyFee
    {
        get
        {
            return GameContext.sjg.jvn(GameContext.sjf.gmv(MemoryAddress + sop.ryv.ezl), displayToDBFormat: false);
        }
        set
        {
            GameContext.sjf.gnv(GameContext.sjg.jvn(value, displayToDBFormat: false), MemoryAddress + sop.ryv.ezl);
        }
    }

    public long UnusedMonthlyFee
    {
        get
        {
            return GameContext.sjg.jvn(GameContext.sjf.gmv(MemoryAddress + sop.ryv.ezm), displayToDBFormat: false);
        }
        set
        {
            GameContext.sjf.gnv(GameContext.sjg.jvn(value, displayToDBFormat: false), MemoryAddress + sop.ryv.ezm);
        }
    }

    /// <summary>
    /// Bit flags for every clause; each boolean property below tests or changes one flag of this
    /// single field.
    /// </summary>
    public LoanClausesType LoanClauses
    {
        get
        {
            return (LoanClausesType)GameContext.sjf.gmv(MemoryAddress + sop.ryv.ezn);
        }
        set
        {
            GameContext.sjf.gnv((int)value, MemoryAddress + sop.ryv.ezn);
        }
    }

    public LoanPlayerPosition PreferredPosition
    {
        get
        {
            // Keeps only the low six bits, e.g. PositionData 453 (0x1C5) gives position 5.
            return (LoanPlayerPosition)ApplyMask(PositionData, 63);
        }
        set
        {
            // Clears bits 0–5 and ORs in the new position, leaving the role bits untouched.
            short num = SetMaskedBits(PositionData, (short)(ushort)value, 63);
            PositionData = num;
        }
    }

    public PositionRole PreferredRole
    {
        get
        {
            short num = PositionData;
            // e.g. 453 & 0x1FC0 = 448, and 448 >> 6 gives role 7.
            int value2 = (int)num & 0x1FC0;
            return (PositionRole)((uint)value2 >> 6);
        }
        set
        {
            short num = PositionData;
            // Moves the role into bits 6–12, e.g. role 3 becomes 192, before only those bits are
            // replaced.
            int num2 = (int)value << 6;
            short num3 = SetMaskedBits(num, (short)num2, 8128);
            PositionData = num3;
        }
    }

    public bool CanPlayAgainstOwnTeam
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayAgainstOwnTeam);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayAgainstOwnTeam);
        }
    }

    public bool CanPlayInCupMatches
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayInCupMatches);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayInCupMatches);
        }
    }

    public bool CanBeRecalled
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanBeRecalled);
        }
        set
        {
            SetClause(value, LoanClausesType.CanBeRecalled);
        }
    }

    public bool LoanCannotBeTerminated
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.LoanCannotBeTerminated);
        }
        set
        {
            SetClause(value, LoanClausesType.LoanCannotBeTerminated);
        }
    }

    public bool CanPlayForParentClubsReserveTeam
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayForParentClubsReserveTeam);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayForParentClubsReserveTeam);
        }
    }

    public bool WorkPermitLoan
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.WorkPermitLoan);
        }
        set
        {
            SetClause(value, LoanClausesType.WorkPermitLoan);
        }
    }

    public bool CanPlayAgainstParentClubsBTeam
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayAgainstParentClubsBTeam);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayAgainstParentClubsBTeam);
        }
    }

    public bool CanPlayForParentClub
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayForParentClub);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayForParentClub);
        }
    }

    public bool CanPlayForParentClubInCupMatches
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.CanPlayForParentClubInCupMatches);
        }
        set
        {
            SetClause(value, LoanClausesType.CanPlayForParentClubInCupMatches);
        }
    }

    public bool TrainsWithParentClub
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.TrainsWithParentClub);
        }
        set
        {
            SetClause(value, LoanClausesType.TrainsWithParentClub);
        }
    }

    public bool OnSeasonLongLoanToAffiliateExemptFromParentClubSalaryCap
    {
        get
        {
            return LoanClauses.HasFlag(LoanClausesType.OnSeasonLongLoanToAffiliateExemptFromParentClubSalaryCap);
        }
        set
        {
            SetClause(value, LoanClausesType.OnSeasonLongLoanToAffiliateExemptFromParentClubSalaryCap);
        }
    }

    /// <summary>
    /// Loans carry no future playing time: reads always give Unset and writes are discarded, as
    /// with FuturePlayingTimeYear (always 0) and ContractType (always FullTime) below.
    /// </summary>
    public override PlayingTime FuturePlayingTime
    {
        get
        {
            return PlayingTime.Unset;
        }
        set
        {
        }
    }

    public override short FuturePlayingTimeYear
    {
        get
        {
            return 0;
        }
        set
        {
        }
    }

    public override ContractType ContractType
    {
        get
        {
            return ContractType.FullTime;
        }
        set
        {
        }
    }

    public LoanContract(Address memoryAddress, uw gameContext)
        : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// Reads LoanClauses, adds or removes the flag, and writes the whole field back, so other
    /// clauses keep their values; a flag value combining several bits sets or clears all of them
    /// together.
    /// </summary>
    private void SetClause(bool value, LoanClausesType flagToAddIfTrue)
    {
        if (value)
        {
            LoanClauses |= flagToAddIfTrue;
        }
        else
        {
            LoanClauses &= ~flagToAddIfTrue;
        }
    }

    internal override string ToDebugString()
    {
        // Every term is read live from memory when the string is built.
        return $"{base.ToDebugString()} | Loan To: {LoanedToTeam?.Name} | LoanMonthlyFee: {LoanMonthlyFee} | UnusedMonthlyFee: {UnusedMonthlyFee} | LoanClauses: {LoanClauses} | AgreedPrice {AgreedPrice} ";
    }

    protected static short ApplyMask(short value, short mask)
    {
        return (short)(value & mask);
    }

    protected static short SetMaskedBits(short destination, short valueToSet, short mask)
    {
        // 65535 - mask is the 16-bit complement of mask, so destination & num clears the mask bits
        // before valueToSet is ORed in; e.g. destination 453, valueToSet 2, mask 63 gives 453 &
        // 65472 = 448, then 448 | 2 = 450. valueToSet is not masked, so any bits it has outside
        // mask also end up set.
        int num = 65535 - mask;
        return (short)(destination & num | valueToSet);
    }
}
