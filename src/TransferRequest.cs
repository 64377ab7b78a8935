/*
 * Prepares a new transfer of a player to a buying team within the player's game data context.
 * CanExecute throws RuleException unless the player and team are set, the player is not already
 * transferring, and transfer info and date records exist. Private helpers add an info slot, link
 * the buyer, seller and contract, compute the next id, and build blank objects from the addresses
 * of existing records.
 */
using System;
using System.Linq;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

internal class TransferRequest : TransferActionBase
{
    /// <summary>
    /// Taken from player.Context in the constructor; every lookup and new object below goes through
    /// it.
    /// </summary>
    private IGameEntity _db;
    private Player _player;
    private Team _team;

    internal override Boolean CanExecute()
    {
        if (this._player == null)
            throw new RuleException("Cannot create new transfer");
        if (this._team == null)
            throw new RuleException("Cannot create new transfer");
        if (this._player.isTransfering)
            throw new RuleException("Cannot create new transfer, player is already being transfered");

        // Empty collections would leave no existing record whose address EmptyTransferInfo and
        // EmptyTransferDate can copy.
        if (this._db.TransferInfo.Count <= 0)
            throw new RuleException("Cannot create new transfer");
        if (this._db.TransferDate.Count <= 0)
            throw new RuleException("Cannot create new transfer");
        return true;
    }

    public TransferRequest(Player player, Team team)
    {
        this._player = player;
        this._team = team;
        this._db = player.Context;
    }

    /// <summary>
    /// Replaces the base behaviour of calling CanExecute, so no rule checks run here.
    /// </summary>
    internal override void ShowNotReadyMessage()
    {
        ErrorDialogs.ShowMessage("This is feature is not ready yet");
    }
    

    private void CreateTransferInfo(TransferInfo info)
    {

        var data = _db.TransferInfo;
        data.Add();

        // If Add leaves ThirdAddress equal to SecondAddress, the method throws before allocating
        // the info.
        if (_db.TransferInfo.ThirdAddress == _db.TransferInfo.SecondAddress)
        {
            throw new RuleException("FMRTE was unable to create a new transfer. Please try to make an offer for some random player in FM 2020, then try this feature again.");
        }

        this._db.TransferInfo.AllocateNewObject(info, false);
    }

    private void LinkTeam(TransferInfo info)
    {
        info.BuyerTeam = this._team;

        // A missing or null contract leaves the seller team null.
        var playerContract = this._player.Contract;
        if (playerContract != null && !playerContract.IsNull)
            info.SellerTeam = new Team(playerContract.TeamPointer, this._db);
        else
            info.SellerTeam = null;
    }

    private void LinkContract(Contract contract)
    {
        contract.PersonPointer = this._player.RecordAddress;
    }

    private Int32 CalculateTransferId()
    {
        // E.g. a highest existing id of 41 gives 42, always above every current id.
        var maxId = this._db.TransferInfo.Max(x => x.TransferId);
        return maxId + 1;
    }

    private PlayerOffer GetOffer()
    {
        var players = this._db.PlayerCollection;
        // The first player with a future contract supplies a template offer; if there is none,
        // RuleException is thrown.
        var player = players.FirstOrDefault(x => x.HasFutureContract);
        if (player == null)
            throw new RuleException("Cannot create new transfer");

        var helper = this._db.Context.Declaration.Ids;

        var po = player.ContractOffers.FirstOrDefault(x => x.Contract != null && !x.Contract.IsNull);
        // Each pointer is built from the status, the template record's address and the lowest id
        // of the matching declared range.
        var poPointer = AddressFactory.Create(this._db.Status, po.Address, helper.ContractOffer.min_value);

        var contract = po.Contract;
        var pcPointer = AddressFactory.Create(this._db.Status, contract.Address, helper.Contract.min_value);

        var newOffer = new PlayerOffer(poPointer, this._db);
        var newContract = new Contract(pcPointer, this._db);
        newOffer.Contract = newContract;

        return newOffer;
    }

    private TransferInfo EmptyTransferInfo()
    {
        // A transfer in the CONTRACT_ACCEPTED stage serves as the template; without one,
        // RuleException is thrown.
        var ti = this._db.TransferInfo.FirstOrDefault(x => x.Status == TransferStage.CONTRACT_ACCEPTED);
        if (ti == null)
            throw new RuleException("Cannot create new transfer");
        var helper = this._db.Context.Declaration.Ids;

        var pcPointer = AddressFactory.Create(this._db.Status, ti.Address, helper.Info.min_value);
        return new TransferInfo(pcPointer, this._db);
    }

    private TransferDate EmptyTransferDate()
    {
        // The first date record serves as the template for the new TransferDate's pointer.
        var ti = this._db.TransferDate.FirstOrDefault();
        if (ti == null)
            throw new RuleException("Cannot create new transfer");
        var helper = this._db.Context.Declaration.Ids;

        var pcPointer = AddressFactory.Create(this._db.Status, ti.Address, helper.Date.min_value);
        return new TransferDate(pcPointer, this._db);
    }
}
