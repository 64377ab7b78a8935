/*
 * Immutable current and potential rates for a general position, each rounded to two decimals when
 * constructed, so a current rate of 7.456 is stored as 7.46.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Scout.Rates
{
    internal readonly struct GeneralPositionRate
    {
        public GeneralPositionRate(PlayerGeneralPosition position, double currentRate, double potentialRate)
        {
            Position = position;
            CurrentRate = Math.Round(currentRate, 2);
            PotentialRate = Math.Round(potentialRate, 2);
        }

        public PlayerGeneralPosition Position { get; }
        public double CurrentRate { get; }
        public double PotentialRate { get; }
    }
}
