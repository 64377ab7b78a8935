using System;

namespace Norvatec.Framework.GameObjects
{
    internal partial class TransferWindowRule
    {
        /// <summary>
        /// The date in current's year whose stored day of year is day, the inverse of GetDayOfYear
        /// (stored value = day of year + 5). For example, 6 gives 1 January.
        /// </summary>
        private DateTime GetDate(DateTime current, int day)
        {
            return new DateTime(current.Year, 1, 1).AddDays(day - 5 - 1);
        }
    }
}
