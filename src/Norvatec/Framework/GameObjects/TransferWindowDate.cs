using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// One date inside a transfer window rule. When DayOfYear is non-zero it is used alone; when it
    /// is zero, the day, month and year flag are used instead.
    /// </summary>
    internal class TransferWindowDate : BaseObject
    {
        internal TransferWindowDate(Address a, IGameEntity p) : base(a, p) { }
        internal short DayOfYear
        {
            // Zero here selects the day-and-month form in TransferWindowRule.
            get => Context.Status.ReadShort(Address + Schema.TransferWindowDateOffsets.DayOfYear);
            set => Context.Status.WriteShort(value, Address + Schema.TransferWindowDateOffsets.DayOfYear);
        }
        internal byte DayOfMonth
        {
            get => Context.Status.ReadByte(Address + Schema.TransferWindowDateOffsets.DayOfMonth);
            set => Context.Status.WriteByte(value, Address + Schema.TransferWindowDateOffsets.DayOfMonth);
        }
        internal byte Month
        {
            get => Context.Status.ReadByte(Address + Schema.TransferWindowDateOffsets.Month);
            set => Context.Status.WriteByte(value, Address + Schema.TransferWindowDateOffsets.Month);
        }
        internal bool CurrentYear
        {
            get => Context.Status.ReadByte(Address + Schema.TransferWindowDateOffsets.UsesCurrentYear) == 1;
            set => Context.Status.WriteByte(value ? (byte)1 : (byte)0, Address + Schema.TransferWindowDateOffsets.UsesCurrentYear);
        }
    }
}
