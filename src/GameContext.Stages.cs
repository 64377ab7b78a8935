using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Factories;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.GameObjects.Managers;
using Norvatec.Framework.IO;

/// <summary>
/// The game context's services for competitions under the names the newer objects use: the
/// stage of each kind that lies at an address (StageInstances), the objects made once per address
/// (ObjectsCache, MemoryManager), the fixtures of the game (FixtureMenagementDate) and the game's
/// tables of records (Database).
/// </summary>
internal partial class GameContext
{
    private CompetitionStageFactory competitionStageFactory;

    private GameObjectsCache gameObjectsCache;

    private FixturesManager fixturesManager;

    private GameTables gameTables;

    /// <summary>
    /// Makes the competition stage that lies at an address, by its class.
    /// </summary>
    public CompetitionStageFactory StageInstances => competitionStageFactory ??= new CompetitionStageFactory(this);

    public GameObjectsCache ObjectsCache => gameObjectsCache ??= new GameObjectsCache(this);

    public GameObjectsCache MemoryManager => ObjectsCache;

    /// <summary>
    /// Every fixture of the game, from the pool whose address the loader finds.
    /// </summary>
    public FixturesManager FixtureMenagementDate => fixturesManager ??= new FixturesManager(siz.saa.Fixtures, this);

    public GameTables Database => gameTables ??= new GameTables(this);
}

/// <summary>
/// The objects made from game memory, one per address while the game's date stays the same (a
/// new day may have replaced what lies there: a fixture played becomes a result). An object is
/// made by the factory of its kind: a stage by the stage factory, a fixture by the fixture
/// factory, any other by its (address, context) constructor. An object is made again when the
/// vtable at its address has changed.
/// </summary>
internal sealed class GameObjectsCache
{
    private readonly GameContext context;

    private readonly Dictionary<Address, BaseObject> objects = new Dictionary<Address, BaseObject>();

    private readonly object syncRoot = new object();

    private DateTime madeOn;

    internal GameObjectsCache(GameContext context)
    {
        this.context = context;
    }

    internal T GetInstance<T>(Address address) where T : BaseObject
    {
        if (!address.IsValidPointer())
        {
            return null;
        }

        lock (syncRoot)
        {
            DateTime today = context.IngameDate;
            if (today != madeOn)
            {
                objects.Clear();
                madeOn = today;
            }

            if (objects.TryGetValue(address, out BaseObject made) && made is T cached
                && cached.VTable == BaseObject.GetVTableAddress(address, context))
            {
                return cached;
            }

            T item = Make<T>(address);
            if (item != null)
            {
                objects[address] = item;
            }
            else
            {
                objects.Remove(address);
            }

            return item;
        }
    }

    private T Make<T>(Address address) where T : BaseObject
    {
        if (typeof(Fixture).IsAssignableFrom(typeof(T)))
        {
            return context.ObjectManager.GetInstance(address) as T;
        }

        return GameObjectActivator.Create<T>(address, context);
    }
}

/// <summary>
/// The game's tables of records under the name the newer objects use.
/// </summary>
internal sealed class GameTables
{
    internal GameTables(GameContext context)
    {
        Fixtures = new FixtureTable(context);
    }

    public FixtureTable Fixtures { get; }
}

/// <summary>
/// The game's table of fixture records: a pointer array whose header the loader finds; each
/// record leads to the fixture it stands for. Empty while the loader has not found it.
/// </summary>
internal sealed class FixtureTable
{
    private readonly GameContext context;

    internal FixtureTable(GameContext context)
    {
        this.context = context;
    }

    internal List<FixtureRecord> GetFixtureRecords()
    {
        Address table = context.siz.saa.FixtureRecords;
        if (!table.IsValidPointer())
        {
            return new List<FixtureRecord>();
        }

        return new GameObjectCollection<FixtureRecord>(table, 0, context, address => new FixtureRecord(address, context)).ToList();
    }
}
