namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PositionsViewModel
    {
        /// <summary>
        /// Reads the fifteen ratings from the player, the same ones SaveViewChanges writes back.
        /// </summary>
        public void LoadView()
        {
            if (player == null)
                return;

            var playerPositions = player.Positions;
            Goalkeeper = playerPositions.Goalkeeper;
            Sweeper = playerPositions.Sweeper;
            DefenderCentral = playerPositions.DefenderCentral;
            DefenderLeft = playerPositions.DefenderLeft;
            DefenderRight = playerPositions.DefenderRight;
            WingBackLeft = playerPositions.WingBackLeft;
            WingBackRight = playerPositions.WingBackRight;
            DefensiveMidfielder = playerPositions.DefensiveMidfielder;
            MidfielderCentral = playerPositions.MidfielderCentral;
            MidfielderLeft = playerPositions.MidfielderLeft;
            MidfielderRight = playerPositions.MidfielderRight;
            AttackingMidCentral = playerPositions.AttackingMidCentral;
            AttackingMidLeft = playerPositions.AttackingMidLeft;
            AttackingMidRight = playerPositions.AttackingMidRight;
            Striker = playerPositions.Striker;
        }
    }
}
