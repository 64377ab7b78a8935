/*
 * A GameDatabase whose in-game date is the current UTC time, whose season is a fixed number and
 * which never reports ready; construction and memory access come from the base.
 */
using System;
internal class StubEnvironment : GameDatabase, IGameEntity, IGameDatabase
{   
    internal StubEnvironment(IPlatformContext context, MemoryAccessor memory) : base(context, memory)
    {
    }

    public override DateTime InGameDate
    {
        get
        {
            return DateTime.UtcNow;
        }
    }

    public override int CurrentSeason
    {
        get
        {
            return 12345;
        }
    }

    public override bool IsReady()
    {
        return false;
    }
}
