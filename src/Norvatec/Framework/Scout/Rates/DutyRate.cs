/*
 * Immutable pairing of a duty with its rate, stored as given without rounding.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Scout.Rates
{
    internal readonly struct DutyRate
    {
        public DutyRate(RoleDuty duty, double rate)
        {
            Duty = duty;
            Rate = rate;
        }

        public RoleDuty Duty { get; }
        public double Rate { get; }
    }
}
