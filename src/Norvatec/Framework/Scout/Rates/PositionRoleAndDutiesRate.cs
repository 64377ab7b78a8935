/*
 * Groups the rate of each duty for one role at one position. The duty sequence is stored as
 * passed, so a lazy query given here runs again on each enumeration.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;

namespace Norvatec.Framework.Scout.Rates
{
    using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;
    internal class PositionRoleAndDutiesRate
    {
        public PositionRoleAndDutiesRate(PlayerPosition position,
            PositionRole role,
            IEnumerable<DutyRate> dutiesRates)
        {
            Position = position;
            Role = role;
            Duties = dutiesRates;
        }

        public PlayerPosition Position { get; }
        public PositionRole Role { get; }
        public IEnumerable<DutyRate> Duties { get; }
    }
}
