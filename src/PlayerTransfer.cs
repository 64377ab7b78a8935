/*
 * Moves a player to newTeam. A contract is created if missing. The player is then removed from the
 * loan club, the old team's club and the current team's club. After that, the player and contract
 * point at the new team, the player joins its list, position training is cleared, the join date is
 * stamped and the previous club is recorded.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class PlayerTransfer : TransferActionBase
{
    private Player player;
    private Team newTeam;
    private MemoryAccessor memory;
    private Contract contract;
    private Address previousClubTeamAddress;
    private Address oldTeamAddress;

    internal override void ShowNotReadyMessage()
    {
        base.ShowNotReadyMessage();

        if (contract == null)
            CreateContract();

        // Handle previous club on a loan
        ReleaseLoan();

        RemoveFromClub(oldTeamAddress);
        // This must run before TeamAddress is overwritten below, or the current club would keep
        // the player.
        RemoveFromClub(player.TeamAddress);

        player.TeamAddress = newTeam.Address;
        player.Contract.TeamPointer = newTeam.Address;
        newTeam.Players.AllocateNewObject(player, false);
        player.ClearNewPositionsTraining();
        player.JoinedClubDate = player.Context.Timestamp;

        SetPreviousClub();
    }

    private void SetPreviousClub()
    {
        // Only a positive address is resolved to a team, so an unset previous club leaves
        // PreviousClub as it was.
        if (previousClubTeamAddress > Address.Zero)
        {
            var previousTeam = new Team(previousClubTeamAddress, player.Context);
            player.PreviousClub = previousTeam.Club;
        }
    }

    private void ReleaseLoan()
    {
        var loanContract = player.LoanContract;
        // A missing or null loan contract means there is no loan club to leave.
        if (loanContract == null || loanContract.IsNull)
            return;

        RemoveFromClub(loanContract.TeamPointer);
        player.OtherContracts.Loan = null;
    }

    private void RemoveFromClub(Address address)
    {
        // Addresses of zero or below are skipped, as is a team with no club.
        if (address <= Address.Zero) return;

        var team = new Team(address, player.Context);
        var club = team.Club;
        if (club != null)
            club.RemovePlayer(player);
    }

    /// <summary>
    ///     Returns true only if the player's contract points at the
    ///     team the player is being moved to.
    /// </summary>
    private bool IsPlayerInTeam(Player player)
    {
        // A player without a contract counts as not in the team.
        var result = (player.Contract != null);
        result = (result && player.Contract.TeamPointer == newTeam.Address);

        return result;
    }
}
