using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

/// <summary>
/// The game context's finance services under the names the newer finances use: the encoding of
/// stored money amounts (EncodingProvider) and what the game version knows of the finances
/// classes (GameSigs).
/// </summary>
internal partial class GameContext
{
    private static readonly MoneyEncoding moneyEncoding = new MoneyEncoding();

    public MoneyEncoding EncodingProvider => moneyEncoding;

    public GameSignatures GameSigs => new GameSignatures(this);
}

/// <summary>
/// Stored 64-bit money amounts to the user's currency and back. The flag says whether the amount
/// is a wage, shown per the chosen pay period.
/// </summary>
internal sealed class MoneyEncoding
{
    private readonly GameMoney money = new GameMoney();

    public long DecodeInt64(long value, bool perPeriod) => perPeriod ? money.Convert((int)value, true) : money.ReadMoney(value);

    public long EncodeInt64(long value, bool perPeriod) => perPeriod ? money.Convert(value, true) : money.WriteMoney(value);
}

/// <summary>
/// What the game version tells of its classes.
/// </summary>
internal sealed class GameSignatures
{
    private readonly GameContext context;

    internal GameSignatures(GameContext context)
    {
        this.context = context;
    }

    public FinancesSignature Finances => new FinancesSignature(context);
}

/// <summary>
/// The full finances class: its vtable, which the loader learns from a club's finances (kept
/// relative to the game's image as PlatformInfo.bjf), or Address.MinValue while it is unknown; and
/// the size of the records that lie beside a finances record.
/// </summary>
internal sealed class FinancesSignature
{
    private readonly GameContext context;

    internal FinancesSignature(GameContext context)
    {
        this.context = context;
    }

    public Address Address
    {
        get
        {
            Address relative = context.Context?.PlatformInfo?.bjf ?? Address.MinValue;
            return relative == Address.MinValue ? Address.MinValue : relative + context.Status.lwy.meh;
        }
    }

    public FinancesNeighbours Offsets { get; } = new FinancesNeighbours();
}

internal sealed class FinancesNeighbours
{
    public RecordSize IncomeStatement { get; } = new RecordSize(BaseObject.GameData.Offsets.IncomeStatement.ObjectSize);
}

internal sealed class RecordSize
{
    internal RecordSize(int objectSize)
    {
        ObjectSize = objectSize;
    }

    public int ObjectSize { get; }
}
