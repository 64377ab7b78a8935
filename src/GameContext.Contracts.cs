using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Factories;
using Norvatec.Framework.IO;

/// <summary>
/// The game context's contract services under the names the newer objects use: the game's own
/// structures that the loader finds (siz), the contract pools (sjh) and the contract classes
/// (sjm).
/// </summary>
internal partial class GameContext
{
    private GameDataLayout gameDataLayout;

    private ContractAllocationFactory contractAllocationFactory;

    private ContractFactory contractFactory;

    public GameDataLayout siz => gameDataLayout ??= new GameDataLayout();

    /// <summary>
    /// Hands out and takes back contract records from the game's pools.
    /// </summary>
    public ContractAllocationFactory sjh => contractAllocationFactory ??= new ContractAllocationFactory(this);

    /// <summary>
    /// Makes the contract that lies at an address, by its class.
    /// </summary>
    public ContractFactory sjm => contractFactory ??= new ContractFactory(this);
}

/// <summary>
/// What the loader finds of the game's data: where its structures lie.
/// </summary>
internal sealed class GameDataLayout
{
    public GameStructureAddresses saa { get; } = new GameStructureAddresses();
}

/// <summary>
/// Where the game's own structures lie; zero until the loader finds them, and then the services
/// that need them report that they cannot work.
/// </summary>
internal sealed class GameStructureAddresses
{
    /// <summary>
    /// The pool of full contracts that the game uses during transfers and releases.
    /// </summary>
    public Address dfz { get; set; }

    /// <summary>
    /// The pool of loan contracts.
    /// </summary>
    public Address dga { get; set; }

    /// <summary>
    /// The pool of the game's fixture lists (FIXTURE_DEL_ARRAY).
    /// </summary>
    public Address Fixtures { get; set; }

    /// <summary>
    /// The header of the game's table of fixture records.
    /// </summary>
    public Address FixtureRecords { get; set; }

    /// <summary>
    /// The game's transfer manager (its offers, transfer dates, wage contributions and work
    /// permits).
    /// </summary>
    public Address Transfers { get; set; }

    /// <summary>
    /// The class sizes of the game's objects, from the offset tables.
    /// </summary>
    public GameObjectDefinitions dez { get; } = new GameObjectDefinitions();
}

/// <summary>
/// The class size of each kind of object that a pool or factory checks.
/// </summary>
internal sealed class GameObjectDefinitions
{
    public ClassSizeDefinition rwf { get; } = new ClassSizeDefinition(BaseObject.sop.rwf.eqt);

    public ClassSizeDefinition ryv { get; } = new ClassSizeDefinition(BaseObject.sop.ryv.ezp);

    public ClassSizeDefinition ryp { get; } = new ClassSizeDefinition(BaseObject.sop.ryp.epa);

    public ClassSizeDefinition ryq { get; } = new ClassSizeDefinition(BaseObject.sop.ryq.epa);

    public ClassSizeDefinition ryr { get; } = new ClassSizeDefinition(BaseObject.sop.ryr.epa);

    public ClassSizeDefinition rys { get; } = new ClassSizeDefinition(BaseObject.sop.rys.epa);
}

/// <summary>
/// One object's class size, under the names its readers use.
/// </summary>
internal sealed class ClassSizeDefinition
{
    public ClassSizeDefinition(int size)
    {
        eqt = size;
    }

    public int eqt { get; }

    public int ezp => eqt;

    public int epa => eqt;
}
