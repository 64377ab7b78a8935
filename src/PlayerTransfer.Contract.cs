using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.IO;

/// <summary>
/// Moves a player to a team: what the player leaves is read when the move is made, and a player
/// without a contract gets one from the game's contract pool.
/// </summary>
internal partial class PlayerTransfer
{
    public PlayerTransfer(Player player, Team newTeam)
    {
        this.player = player;
        this.newTeam = newTeam;
        memory = player.Context.Status;
        contract = player.Contract;
        // The team of the contract being left, and the team played for, which becomes the
        // previous club.
        oldTeamAddress = contract != null && !contract.IsNull ? contract.TeamPointer : Address.Zero;
        previousClubTeamAddress = player.TeamAddress;
    }

    /// <summary>
    /// Takes a contract from the game's pool, copied from the contract of a player of the new
    /// team, and gives it to the player.
    /// </summary>
    private void CreateContract()
    {
        var game = player.Context as GameContext;
        var template = newTeam.Players.Select(p => p.Contract).FirstOrDefault(c => c != null && !c.IsNull);
        if (game == null || template == null)
            throw new RuleException("Cannot create new contract");

        FullContract created = game.sjh.AllocateContract(new FullContract(template.Address, game));
        if (created == null)
            throw new RuleException("Cannot create new contract");

        contract = new Contract(created.MemoryAddress, player.Context);
        contract.PersonPointer = player.RecordAddress;
        contract.TeamPointer = newTeam.Address;
        player.ContractAddress = created.MemoryAddress;
    }
}
