/*
 * Wraps a dated transfer record in game memory, exposing its person, date and transfer id at fixed
 * offsets. The person pointer is turned into a Player, or a PlayerStaff when that fails, and the
 * result is cached. IsValid needs a valid record address, a resolved player and a year after 1900.
 */
namespace Norvatec.Framework.GameObjects.Transfers;

using Norvatec.Framework.IO;
using Static = StaticOffsets;

internal class TransferDate : BaseObject
{
    /// <summary>
    /// Cache for Player, cleared by the setter.
    /// </summary>
    private Player? _player;
    private int? _transferId;

    public TransferDate(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    /// <summary>
    /// The form the older callers make it in, with the context as IGameEntity.
    /// </summary>
    public TransferDate(Address memoryAddress, IGameEntity gameContext) : base(memoryAddress, gameContext)
    {
    }

    public Player? Player
    {
        get
        {
            if (this._player is null)
            {
                // The Player is built at the stored person address minus
                // Static.Players.PersonOffset.
                Address personAddress = this.PersonMemoryAddress - Static.Players.PersonOffset;

                this._player = new Player(personAddress, GameContext);

                // If the Player built this way is not valid, the same pointer is used for a
                // PlayerStaff at a different offset, and that result is kept without a further
                // validity check.
                if (!this._player.IsValid())
                {
                    this._player = new PlayerStaff(
                        this.PersonMemoryAddress - Static.Staff.StaffMovementHappenings.ObjectForAction,
                        GameContext);
                }
            }

            return this._player;
        }
        set
        {
            // Only the pointer is written; clearing the cache makes the next get rebuild the
            // object from it.
            this.PersonMemoryAddress = value.PersonMemoryAddress;
            this._player = null;
        }
    }

    internal Address PersonMemoryAddress
    {
        get => this.GameContext.Memory.ReadAddress(this.MemoryAddress + Static.Transfers.Date.Person);
        set => this.GameContext.Memory.Write(value, this.MemoryAddress + Static.Transfers.Date.Person);
    }

    public DateTime Date
    {
        get => this.GameContext.Memory.ReadDateTimeFromStruct(
            this.MemoryAddress + Static.Transfers.Date.Date, true);

        set => this.GameContext.Memory.WriteDateTimeToStruct(
            value, this.MemoryAddress + Static.Transfers.Date.Date,
            false, true);
    }

    public int TransferId
    {
        get
        {
            // Cached after the first read; the setter writes to memory and then clears the cache.
            this._transferId ??=
                this.GameContext.Memory.ReadInt32(this.MemoryAddress + Static.Transfers.Date.TransferId);

            return this._transferId.Value;
        }
        set
        {
            this.GameContext.Memory.Write(value, this.MemoryAddress + Static.Transfers.Date.TransferId);
            this._transferId = null;
        }
    }

    public override string ToString()
    {
        return this.TransferId + " - " + this.Player + " - " + this.Date;
    }

    internal override bool IsValid()
    {
        if (!this.MemoryAddress.IsValidPointer() || this.Player is null)
        {
            return false;
        }

        // Example: a date in 1900 fails this check and one in 1901 passes.
        if (this.Date.Year <= 1900)
        {
            return false;
        }

        return true;
    }
}
