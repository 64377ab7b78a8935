/*
 * Wraps a work permit record in game memory: a nation pointer, the person's database row number,
 * and start and end dates at fixed offsets. Player is not stored as a pointer but found by
 * scanning GameContext.Players for a matching ItemDatabaseId, and IsValid depends on that lookup
 * succeeding. The Nation and Player setters ignore null instead of clearing the field.
 */
namespace Norvatec.Framework.GameObjects;

using System.Text;
using Norvatec.Framework.IO;
using Static = StaticOffsets;

internal class WorkPermit : BaseObject
{
    public WorkPermit(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// The nation of the person who requested the work permit
    /// </summary>
    public Nation? Nation
    {
        get
        {
            var nationAddress =
                this.GameContext.Memory.ReadAddress(this.MemoryAddress + Static.Misc.WorkPermit.NationPointer);

            // An invalid pointer gives null instead of a Nation built over bad memory.
            return nationAddress.IsValidPointer() ? new Nation(nationAddress, GameContext) : null;
        }
        set
        {
            if (value is null)
            {
                // Null leaves the stored pointer unchanged.
                return;
            }

            this.GameContext.Memory.Write(value.MemoryAddress,
                this.MemoryAddress + Static.Misc.WorkPermit.NationPointer);
        }
    }

    /// <summary>
    /// Database ID of the person
    /// </summary>
    public int PersonRowNumber
    {
        get => this.GameContext.Memory.ReadInt32(this.MemoryAddress + Static.Misc.WorkPermit.PersonRowNumberPointer);
        set => this.GameContext.Memory.Write(value, this.MemoryAddress + Static.Misc.WorkPermit.PersonRowNumberPointer);
    }

    public DateTime StartDate
    {
        get => this.GameContext.Memory.ReadDateTimeFromStruct(
            this.MemoryAddress + Static.Misc.WorkPermit.StartDate, false);

        set => this.GameContext.Memory.WriteDateTimeToStruct(
            value, this.MemoryAddress + Static.Misc.WorkPermit.StartDate, false, false);
    }

    public DateTime EndDate
    {
        get => this.GameContext.Memory.ReadDateTimeFromStruct(
            this.MemoryAddress + Static.Misc.WorkPermit.EndDate, false);

        set => this.GameContext.Memory.WriteDateTimeToStruct(value,
            this.MemoryAddress + Static.Misc.WorkPermit.EndDate, false, false);
    }

    public Player? Player
    {
        get
        {
            int rowNumber = this.PersonRowNumber;

            // Scans the players on every call and returns null when none has this row number, for
            // example after PersonRowNumber was set to an id no player has.
            return this.GameContext.Players
                .FirstOrDefault(p => p.ItemDatabaseId == rowNumber);
        }
        set
        {
            if (value is null)
            {
                return;
            }

            // Only the row number is stored, so setting a player is the same as setting
            // PersonRowNumber to its ItemDatabaseId.
            this.PersonRowNumber = value.ItemDatabaseId;
        }
    }

    public int UnknownId => this.GameContext.Memory.ReadInt32(this.MemoryAddress + 29);

    public long UnknownLong
    {
        get => GameContext.Memory.ReadInt64(this.MemoryAddress + 4 * 6);
        set => this.GameContext.Memory.Write(value, this.MemoryAddress + 4 * 6);
    }

    internal override bool IsValid()
    {
        // The base checks run first; after that the permit must resolve to a player, so an
        // unmatched row number makes it invalid.
        if (!base.IsValid())
        {
            return false;
        }

        if (this.Player is null)
        {
            return false;
        }

        return true;
    }

    public override string ToString()
    {
        // A null Nation or Player adds nothing between the separators; the memory address and
        // UnknownLong are shown in hexadecimal.
        return new StringBuilder()
            .Append(UnknownId)
            .Append(" - ")
            .Append(this.Nation?.Name)
            .Append(" - (")
            .Append(PersonRowNumber)
            .Append(")")
            .Append($"{this.Player?.DisplayedName}")
            .Append(" - ")
            .Append(StartDate)
            .Append(" - ")
            .Append(EndDate)
            .Append(" -  ")
            .Append(MemoryAddress.ToString("X"))
            .Append(" - ")
            .Append(UnknownLong.ToString("X"))
            .ToString();
    }
}
