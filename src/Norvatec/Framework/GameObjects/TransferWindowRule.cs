using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class TransferWindowRule : BaseObject
    {
        public TransferWindowRule(Address a, IGameEntity p) : base(a, p) { }

        /// <summary>
        /// Each accessor builds a new view at a fixed sub-object offset, so nothing is cached and
        /// every read goes to memory.
        /// </summary>
        private TransferWindowDate StartTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.StartDateObject, Context);
        private TransferWindowDate SquadListTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.SquadListDateObject, Context);
        private TransferWindowDate FlagTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.StartDateFlagObject, Context);
        private TransferWindowDate EndTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.EndDateObject, Context);
        private TransferWindowDate JuniorSaleTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.JuniorSaleListDateObject, Context);
        private TransferWindowDate ExtraTransferWindowDate => new TransferWindowDate(Address + Schema.TransferWindowOffsets.ExtraDateObject, Context);

        public DateTime StartDate => GetWindowStartDate();
        public DateTime EndDate => GetWindowEndDate();

        public bool Visible
        {
            get
            {
                var dayOfYearOk = Context.Status.ReadShort(Address + Schema.TransferWindowOffsets.DayOfYearEnable) != 0;
                var typeOk = Context.Status.ReadByte(Address + Schema.TransferWindowOffsets.VisibleFlag);
                // The window shows only when the flag is 0 or 255 and the day-of-year enable field
                // is non-zero.
                var showTransferWindow = typeOk == 0 || typeOk == 255;
                return dayOfYearOk && showTransferWindow;
            }
        }

        public TransferWindowType Type
        {
            get => (TransferWindowType)Context.Status.ReadByte(Address + Schema.TransferWindowOffsets.WindowType);
            set => Context.Status.WriteByte((byte)value, Address + Schema.TransferWindowOffsets.WindowType);
        }

        public override string ToString()
        {
            var start = StartDate;
            var end = EndDate;
            var uses = StartTransferWindowDate.DayOfYear != 0 || EndTransferWindowDate.DayOfYear != 0;
            return string.Format("Address: {5} | Type: {2} | Visible: {3} | {0} to {1} | UsesDayOfYear: {4}", start.ToLongDateString(), end.ToLongDateString(), Type, Visible, uses, Address.ToString("X"));
        }

        /// <summary>
        /// A non-zero day of year is placed relative to the game's current time. If the end date
        /// then falls before the start, the start moves back one year so the window does not run
        /// backwards.
        /// </summary>
        private DateTime GetWindowStartDate()
        {
            DateTime output = default(DateTime);
            var day = StartTransferWindowDate.DayOfYear;
            var current = Context.Timestamp;
            if (day != 0)
            {
                output = GetDate(current, day);
                if (EndTransferWindowDate.DayOfYear > 0 && EndDate < output)
                {
                    output = output.AddYears(-1);
                }
            }
            else
            {
                // With no day of year, the start is built from day, month and the year flag
                // against the current game year.
                output = GetDate(StartTransferWindowDate.DayOfMonth, StartTransferWindowDate.Month, current.Year, StartTransferWindowDate.CurrentYear);
            }
            return output;
        }

        private DateTime GetWindowEndDate()
        {
            DateTime output;
            var day = EndTransferWindowDate.DayOfYear;
            var current = Context.Timestamp;
            if (day != 0)
            {
                output = GetDate(current, day);
                // An end that already lies before the current game time moves forward one year.
                if (output < current)
                {
                    output = output.AddYears(1);
                }
            }
            else
            {
                output = GetDate(EndTransferWindowDate.DayOfMonth, EndTransferWindowDate.Month, current.Year, EndTransferWindowDate.CurrentYear);
            }
            return output;
        }

        private byte GetDayOfYear(DateTime date)
        {
            return (byte)(date.DayOfYear + 5);
        }

        private DateTime GetDate(int dayOfMonth, int month, int year, bool isCurrentYear)
        {
            year += isCurrentYear ? 0 : 1;
            // Building from the first of the month and adding days lets an out-of-range day roll
            // into the next month instead of throwing. For example, day 31, month 2 and year 2019
            // give 1 Feb plus 30 days, which is 3 March. Day 0 gives the last day of the month
            // before. A month outside 1 to 12 still throws.
            return new DateTime(year, month, 1).AddDays(dayOfMonth - 1);
        }
    }
}
