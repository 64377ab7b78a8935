/*
 * Provides one shared finances object that reports no finances type, id -1, no club, and zero or
 * default amounts and dates. It accepts writes and ignores them, and it never touches game memory,
 * so callers can read and write it like any other finances object.
 */
using Norvatec.Framework.IO;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Framework.GameObjects;

internal class NullFinances : Finances, IFinances
{
    /// <summary>
    /// The single shared instance is created once, when the type is initialized.
    /// </summary>
    internal static Finances Instance { get; } = new NullFinances();

    public FinancesType FinancesType => FinancesType.None;
    public int Id => -1;
    public Club Club => null;
    public long Balance { get => 0L; set { } }
    public DateTime EmbargoAppealDate { get => default; set { } }
    public DateTime EmbargoEndDate { get => default; set { } }
    public DateTime EmbargoStartDate { get => default; set { } }
    public SugarDaddyType SugarDaddy { get => SugarDaddyType.None; set { } }
    public TransferEmbargoType TransferEmbargoType { get => TransferEmbargoType.None; set { } }
    public Address MemoryAddress => Address.Zero;
    /// <summary>
    /// Returns a new empty list on every read, so no list is shared between callers.
    /// </summary>
    public IReadOnlyList<FinancialFairPlayRecord> FinancialFairPlayRecords => new List<FinancialFairPlayRecord>();

    public virtual float AverageMatchTicketPrice { get => 0f; set { } }

    public virtual float InitialAverageMatchTicketPrice { get => 0f; set { } }
    public virtual float InitialAverageSeasonTicketPrice { get => 0f; set { } }
    public virtual sbyte CorporateFacilities { get => 0; set { } }
    public virtual sbyte JuniorCoaching { get => 0; set { } }
    public virtual long MaxWage { get => 0L; set { } }
    public virtual long RemainingTransferBudget { get => 0L; set { } }
    public virtual long SeasonTransferBudget { get => 0L; set { } }
    public virtual long StadiumRentalPerYear { get => 0L; set { } }
    public virtual sbyte TransferRevenueMadeAvailable { get => 0; set { } }
    public virtual long WageBudget { get => 0L; set { } }
    public virtual long WageBudgetUsed => 0L;
    public virtual sbyte YouthRecruitment { get => 0; set { } }
    public virtual int NumberOfSeasonTickets { get => 0; set { } }

    /// <summary>
    /// Compare and CompareTo always return -1 and Equals always returns false, so through these
    /// methods this object never counts as equal to anything, including itself.
    /// </summary>
    public int Compare(object? x, object? y) => -1;
    public int CompareTo(object? obj) => -1;
    public bool Equals(BaseObject obj) => false;
}
