using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Norvatec.Framework.GameObjects.Factories;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects;

internal class FixturesManager : BaseObject
{
    private List<Fixture>? _fixtures;
    private DateTime? _savedDateTime;
    private readonly FixtureFactory _fixtureFactory;
    
    public FixturesManager(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
        this._fixtureFactory = new(gameContext);
        this.LoadFixtures();
    }

    internal List<Fixture> Fixtures
    {
        get
        {
            if (this.ShouldReloadFixturesBasedOnDateTime())
            {
                this.LoadFixtures();
            }
            
            return this._fixtures!;
        }
    }

    internal void ReloadFixturesIfIngameDateChanged()
    {
        if (this._savedDateTime is null || this._savedDateTime.Value != this.GameContext.CurrentDate)
        {
            this.LoadFixtures();
        }
    }

    private void LoadFixtures()
    {
        var pointerToListOfPointers = (List<BaseObject>)this.GameContext.ProcessHandler.GetLstPntr(this.MemoryAddress + 8, this.GameContext, 8, false);
        var lockObj = new object();
        var updatedFixtures = new List<Fixture>();
        
        // create a new variable to prevent multi-threaded access to the original list object
        Func<Address, Fixture> func = address =>
        {
            var fixture = this._fixtureFactory.GetInstance(address);
            lock (lockObj)
            {
                updatedFixtures.Add(fixture);
            }
            
            return fixture;
        };
        
        this.GameContext.ProcessHandler.LoadSequential(() =>
        {
            pointerToListOfPointers.ForEach(x =>
                ((List<Address>)this.GameContext.ProcessHandler.GetLstPntr(x.MemoryAddress + 8, this.GameContext, 8, false)!)
                .AsParallel()
                .AsOrdered()
                .Select(func)
                .ForAll(_ => { }));
        });
        
        this._fixtures = updatedFixtures;
        this._savedDateTime = this.GameContext.CurrentDate;
        
        #if DEBUG
        for (var i = 0; i < pointerToListOfPointers.Count; i++)
        {
            var builder = new StringBuilder();
            var pointer = pointerToListOfPointers[i];
            this.AppendFixtures(builder, ((List<Address>)this.GameContext.ProcessHandler.GetLstPntr(pointer.MemoryAddress + 8, this.GameContext, 8, false)).Select(a => this._fixtureFactory.GetInstance(a)).ToList(), i, -1);

            for (var j = 0; j < ((List<Address>)this.GameContext.ProcessHandler.GetLstPntr(pointer.MemoryAddress + 8, this.GameContext, 8, false)).Count; j++)
            {
                var address = ((List<Address>)this.GameContext.ProcessHandler.GetLstPntr(pointer.MemoryAddress + 8, this.GameContext, 8, false))[j];
                this.AppendFixtures(builder,
                    ((List<Address>)this.GameContext.ProcessHandler.GetLstPntr(address + 8, this.GameContext, 8,
                        false)).Select(a => this._fixtureFactory.GetInstance(a)).ToList(), i, j);
            }

            Debug.WriteLine(builder.ToString());
        }
        #endif
    }

    private void AppendFixtures(StringBuilder builder, List<Fixture> items, int pointerIndex, int i)
    {
        builder.AppendLine($"-----\t\t{pointerIndex} --\t\t{i}");
        foreach (var fixture in items)
        {
            builder.AppendLine($"{fixture}");
        }
    }
    
    private bool ShouldReloadFixturesBasedOnDateTime()
    {
        if (this._savedDateTime is not null)
        {
            var diff = this.GameContext.CurrentDate.Subtract(this._savedDateTime.Value);
            return diff.TotalDays > 1;
        }

        return true;
    }
}
