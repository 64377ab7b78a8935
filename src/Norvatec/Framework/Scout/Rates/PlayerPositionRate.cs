/*
 * Holds current and potential rates for one specific player position, both passed through
 * Math.Round to two decimals, so 3.141 becomes 3.14.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Scout.Rates
{
    internal readonly struct PlayerPositionRate
    {
        public PlayerPositionRate(PlayerPosition position, double currentRate, double potentialRate)
        {
            Position = position;
            CurrentRate = Math.Round(currentRate, 2);
            PotentialRate = Math.Round(potentialRate, 2);
        }

        public PlayerPosition Position { get; }
        public double CurrentRate { get; }
        public double PotentialRate { get; }
    }
}
