/*
 * Moves club membership from one player object to another: for each of the old player's contracts
 * with a usable club, it finds the club's address and asks the Team there to put the new player in
 * place of the old one. The constructor stores both players, but UpdateUserClubIfNeeded works only
 * on the players passed to it.
 */
using System.Linq;
using Norvatec.Framework.GameObjects;

internal partial class ContractTransfer
{
    private readonly Player _lastPlayer;
    private readonly Player _currentPlayer;

    internal ContractTransfer(Player lastPlayer, Player currentPlayer)
    {
        _lastPlayer = lastPlayer;
        _currentPlayer = currentPlayer;
    }

    private void UpdateUserClubIfNeeded(Player lastPlayer, Player currentPlayer)
    {
        // A player with null Contracts is left alone; null contracts and clubs failing IsValid are
        // filtered out before exy is called.
        if (lastPlayer.Contracts != null)
        {
            var contracts = lastPlayer.Contracts.Where(x => x != null && x.Club != null && x.Club.IsValid());

            foreach (var contract in contracts)
            {
                var clubAddress = contract.Club.exy(lastPlayer);
                // Skips a zero address or one not a multiple of 4, such as 0x1002, before a Team
                // is built on it.
                if (!clubAddress.IsValidPointer())
                {
                    continue;
                }

                var club = new Team(clubAddress, lastPlayer.Context);
                club.ReplacePlayer(lastPlayer, currentPlayer);
            }
        }
    }
}
