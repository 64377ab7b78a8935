namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class MoveToClubViewModel
    {
        /// <summary>
        /// Shows the player and his current club, and forgets any destination picked before.
        /// </summary>
        public void LoadView()
        {
            if (player == null)
                return;

            PlayerName = player.DisplayedName;
            ClubName = player.HasContract ? player.Contract.Club?.Name : string.Empty;

            destinationTeam = null;
            DestinationClubName = string.Empty;
        }
    }
}
