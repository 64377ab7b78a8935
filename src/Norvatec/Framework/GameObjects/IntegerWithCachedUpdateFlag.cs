using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The stored (encoded) 64-bit balance of a basic finances record. It is read from the record
    /// on every access, so a change the game makes is seen at once, and a write goes straight to
    /// the record.
    /// </summary>
    internal sealed class IntegerWithCachedUpdateFlag
    {
        private readonly BaseObject owner;

        private readonly GameContext gameContext;

        internal IntegerWithCachedUpdateFlag(BaseObject owner, GameContext gameContext)
        {
            this.owner = owner;
            this.gameContext = gameContext;
        }

        private Address ValueAddress => owner.MemoryAddress + BaseObject.BasicFinancesOffset.Balance;

        internal long CachedValue
        {
            get => gameContext.Memory.ReadInt64(ValueAddress);
            set => gameContext.Memory.WriteInt64(value, ValueAddress);
        }
    }
}
