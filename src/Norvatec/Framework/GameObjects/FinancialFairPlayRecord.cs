/*
 * Wraps a single financial fair play record in game memory. It holds a competition pointer at
 * offset 0, an amount stored as a double at offset 8 and shown as a long, and a 16-bit year at
 * offset 20.
 */
namespace Norvatec.Framework.GameObjects
{
    internal class FinancialFairPlayRecord(IO.Address memoryAddress, GameContext gameContext) : BaseObject(memoryAddress, gameContext)
    {
        public long Amount
        {
            get { return GameContext.GetLong(GameContext.GetDouble(MemoryAddress + 8)); }
            set { GameContext.SetDouble(GameContext.GetDouble(value), MemoryAddress + 8); }
        }

        public short Year
        {
            get { return GameContext.GetInt16(MemoryAddress + 20); }
            set { GameContext.SetInt16(value, MemoryAddress + 20); }
        }

        public League Competition
        {
            get
            {
                IO.Address value = GameContext.GetPointerAddress(MemoryAddress + 0);
                // An invalid pointer gives null instead of a League, so callers must check for
                // null.
                return value.IsValidPointer() ? new League(value, GameContext) : null;
            }
            set
            {
                // Setting null writes a zero pointer, and any other League writes its own
                // MemoryAddress.
                IO.Address pointerAddress = (value == null ? IO.Address.Zero : value.MemoryAddress);
                GameContext.SetPointerAddress(pointerAddress, MemoryAddress + 0);
            }
        }

        internal override string ToDebugString()
        {
            // Competition?.Name leaves the name blank when the pointer is invalid instead of
            // throwing.
            return $"FFP Record | Competition: {Competition?.Name} | Year: {Year} | Amount: {Amount}";
        }
    }
}
