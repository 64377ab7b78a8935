/*
 * Loads fixture objects from game memory into a flat list and links each one to the database
 * fixture records that share its signature. UpdateContent first fetches the records and groups
 * them by signature. It then scans the memory blocks in parallel and builds a MemoryList<Fixture>
 * for each slot, and ProcessObject resolves every entry against that grouping, so the grouping
 * must exist before the scan starts. The constructor runs the first update. The properties rescan
 * once the data is more than one in-game day old, while ReloadFixturesIfIngameDateChanged rescans
 * on any change of in-game date.
 */
using System.Diagnostics;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.IO;
using Microsoft.Extensions.Logging;

namespace Norvatec.Framework.GameObjects.Managers;

internal class FixturesManager : MemoryManager<MemoryList<Fixture>>, IDisposable
{
    internal const string ExpectedClassName = "FIXTURE_DEL_ARRAY";
    internal const int ExpectedClassSize = 24;
    
    /// <summary>
    /// Rebuilt at the start of every update, before the memory scan, because ProcessObject indexes
    /// into it.
    /// </summary>
    private ILookup<string, Fixture>? _fixturesPerSignature = null;
    private List<Fixture>? _fixtures;
    private List<FixtureRecord>? _fixtureRecords;
    /// <summary>
    /// Null until the first update completes and again after disposal, and either case forces a
    /// rescan.
    /// </summary>
    private DateTime? _ingameDateWhenLastFixtureUpdateWasPerformed = null;
    private bool disposedValue;

    public FixturesManager(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext, 
        ExpectedClassName, ExpectedClassSize)
    {
        UpdateContent();
    }
    
    internal List<FixtureRecord> FixtureRecords
    {
        get
        {
            // Rescans once the last update is more than one in-game day old: an update on day 10
            // at noon still serves reads up to day 11 at noon.
            if (!MemoryIsAlreadyMapped())
            {
                UpdateContent();
            }
            
            return _fixtureRecords!;
        }
    }

    internal List<Fixture> Fixtures
    {
        get
        {
            if (!MemoryIsAlreadyMapped())
            {
                UpdateContent();
            }
            
            return _fixtures!;
        }
    }
    
    internal void ReloadFixturesIfIngameDateChanged()
    {
        // Any difference in date triggers a reload, including a date that moved backwards.
        if (_ingameDateWhenLastFixtureUpdateWasPerformed != null
            && _ingameDateWhenLastFixtureUpdateWasPerformed == GameContext.IngameDate)
        {
            return;
        }
        
        UpdateContent();
    }

    private void UpdateContent()
    {
        var sw = Stopwatch.StartNew();
        
        _fixtureRecords = GameContext.Database.Fixtures.GetFixtureRecords();

        // Records without a fixture are left out of the grouping.
        _fixturesPerSignature = _fixtureRecords.Where(x => x.Fixture != null).ToLookup(x => x.Fixture!.GetSignature(),
            x => x.Fixture!);

        var classSize = ClassSize;
        var pointerToListOfPointers = PointerToListOfPointers.ToList();
        var childClassSize = ChildClassSize;
        var listsProcessed = 0;
        var updatedFixtures = new List<Fixture>();
        
        object lockObj = new object();
        
        // The outer loop visits each block, and the inner loop visits up to childClassSize slots
        // spaced classSize bytes apart: with a classSize of 24, slot 3 starts 72 bytes past the
        // block address.
        Parallel.For(0, pointerToListOfPointers.Count, pointerIndex =>
        {
            var pointer = pointerToListOfPointers[pointerIndex];
            Parallel.For(0, childClassSize, (i, state) =>
            {
                var memoryAddress = pointer.MemoryAddress + (i * classSize);
                
                // A slot whose first pointer points to its own address plus 24 marks the end of
                // the block. Break stops the later slots while the earlier ones finish.
                if (memoryAddress + ExpectedClassSize == GameContext.IO.ReadPointer(memoryAddress))
                {
                    state.Break(); // Instruct the loop to stop execution
                    return;
                }
    
                var list = new MemoryList<Fixture>(memoryAddress, 0, GameContext, ProcessObject);

                // An empty but valid list is skipped, and an empty invalid list also ends the
                // block.
                if (list.IsEmpty())
                {
                    if (!list.IsValid())
                    {
                        state.Break();
                    }
                    return;
                }
                
                listsProcessed++;

                // The list is shared across threads, so additions are serialized, and the final
                // order of fixtures depends on thread scheduling.
                lock (lockObj)
                {
                    updatedFixtures.AddRange(list);
                }
            });
        });

        // A mismatch is only logged, and the collected fixtures are kept.
        if (listsProcessed != NumberOfItemsInUse)
        {
            LogManager.Logger.Debug($"Fixtures processed items were different ({listsProcessed} - {NumberOfItemsInUse})");
        }

        const int limit = 1000000;
        // More than one million fixtures are discarded, which leaves an empty result.
        if (updatedFixtures.Count > limit)
        {
            LogManager.Logger.Error($"Clearing Fixtures ({updatedFixtures.Count})");

            updatedFixtures = new List<Fixture>();
        }

        _fixtures = updatedFixtures;

        sw.Stop();
        
        LogManager.Logger.LogDebug("Fixtures update took: " + sw.Elapsed);
        
        // Stamped last, so the properties treat the data as current only after the scan has run to
        // the end.
        _ingameDateWhenLastFixtureUpdateWasPerformed = GameContext.IngameDate;
    }

    /// <summary>
    /// Called for each list entry. FixtureResult instances are not linked to database records.
    /// </summary>
    private Fixture ProcessObject(Address address)
    {
        var fixture = GameContext.MemoryManager.GetInstance<Fixture>(address);

        if (fixture != null)
        {
            if (fixture is not FixtureResult)
            {
                // The lookup indexer returns an empty sequence for an unknown signature instead of
                // throwing.
                var matchingFixtures = _fixturesPerSignature![fixture.GetSignature()];
                
                if (matchingFixtures.Any())
                {
                    fixture.AddReferences(matchingFixtures);
                }
            }
        }

        return fixture!;
    }

    private bool MemoryIsAlreadyMapped()
    {
        if (_ingameDateWhenLastFixtureUpdateWasPerformed == null)
        {
            return false;
        }

        TimeSpan elapsed = GameContext.IngameDate.Subtract(_ingameDateWhenLastFixtureUpdateWasPerformed.Value);
        
        // A negative elapsed time, when the in-game date moved backwards, also counts as mapped.
        return elapsed.TotalDays <= 1;
    }
    
    /// <summary>
    /// Only drops references, and a second call does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposedValue) return;
        
        if (disposing)
        {
            _fixturesPerSignature = null;
            
            if (_fixtures is not null)
            {
                _fixtures = null;
            }
            
            if (_fixtureRecords is not null)
            {
                _fixtureRecords = null;
            }

            _ingameDateWhenLastFixtureUpdateWasPerformed = null;
        }
        
        disposedValue = true;
    }
    
    public new void Dispose()
    {
        base.Dispose();
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }    
}
