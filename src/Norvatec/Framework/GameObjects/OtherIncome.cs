/*
 * Wraps one income record in game memory and reads and writes each field at a fixed offset from
 * MemoryAddress through GameContext.IO. The type and both flags are single bytes, and the dates go
 * through the IO date helpers. The total passes through GameContext.Currency in both directions,
 * so callers see the converted amount rather than the stored int.
 */
namespace Norvatec.Framework.GameObjects
{
    using System;
    using Norvatec.Framework.IO;

    internal class OtherIncome : BaseObject
    {
        public OtherIncome(Address memoryAddress, GameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        public OtherIncomeType Type
        {
            get => (OtherIncomeType)GameContext.IO.GetByte(MemoryAddress + OtherIncomeSubStructures.IncomeTypePointer);
            set => GameContext.IO.SetByte((byte)value, MemoryAddress + OtherIncomeSubStructures.IncomeTypePointer);
        }

        public virtual DateTime StartDate
        {
            get => GameContext.IO.GetDateTime(MemoryAddress + OtherIncomeSubStructures.StartDatePointer);
            set => GameContext.IO.SetDateTime(value, MemoryAddress + OtherIncomeSubStructures.StartDatePointer, false);
        }

        public virtual DateTime EndDate
        {
            get => GameContext.IO.GetDateTime(MemoryAddress + OtherIncomeSubStructures.EndDatePointer);
            set => GameContext.IO.SetDateTime(value, MemoryAddress + OtherIncomeSubStructures.EndDatePointer, false);
        }

        public long TotalValue
        {
            // Converted with the flag false on both read and write. The property is long, but
            // memory holds a 32-bit int, so the setter stores whatever Convert returns through
            // SetInt.
            get => GameContext.Currency.Convert(GameContext.IO.GetInt(MemoryAddress + OtherIncomeSubStructures.TotalValuePointer), false);
            set => GameContext.IO.SetInt(GameContext.Currency.Convert(value, false), MemoryAddress + OtherIncomeSubStructures.TotalValuePointer);
        }

        public bool RenewIncome
        {
            // Only a stored 1 counts as true; other nonzero bytes read as false. The setter writes
            // only 1 or 0.
            get => GameContext.IO.GetByte(MemoryAddress + OtherIncomeSubStructures.NeesRenewingPointer) == 1;
            set => GameContext.IO.SetByte(value ? (byte)1 : (byte)0, MemoryAddress + OtherIncomeSubStructures.NeesRenewingPointer);
        }

        public bool FixedValue
        {
            get => GameContext.IO.GetByte(MemoryAddress + OtherIncomeSubStructures.FixedValuePointer) == 1;
            set => GameContext.IO.SetByte(value ? (byte)1 : (byte)0, MemoryAddress + OtherIncomeSubStructures.FixedValuePointer);
        }
    }
}
