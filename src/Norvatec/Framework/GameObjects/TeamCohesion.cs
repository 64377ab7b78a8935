/*
 * Reads and writes one team cohesion entry in game memory, an Int32 database id and a signed byte
 * value at fixed offsets; each property goes straight to memory on every access.
 */
namespace Norvatec.Framework.GameObjects;

using System.Text;
using Norvatec.Framework.IO;
using Static = StaticOffsets;

internal class TeamCohesion : BaseObject
{
    public TeamCohesion(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public int ItemDatabaseId
    {
        get => this.GameContext.Memory.ReadInt32(MemoryAddress + Static.TeamCohesion.ItemDatabaseId);
        set => this.GameContext.Memory.Write(value, MemoryAddress + Static.TeamCohesion.ItemDatabaseId);
    }

    public sbyte Value
    {
        get => this.GameContext.Memory.ReadSByte(MemoryAddress + Static.TeamCohesion.Value);

        set => this.GameContext.Memory.WriteSByte(value, MemoryAddress + Static.TeamCohesion.Value);
    }

    internal override string ToDebugString()
    {
        // Example: id 42 with value -5 gives "42 - -5", since Value is a signed byte in the range
        // -128 to 127.
        return new StringBuilder().Append(ItemDatabaseId).Append(" - ").Append(Value).ToString();
    }
}
