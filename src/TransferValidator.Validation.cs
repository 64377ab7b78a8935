/*
 * Checks a pending change to an existing transfer and holds the steps that apply it.
 * ValidateFields rejects a new transfer date less than seven days after the current game date. It
 * also rejects the change when a different other player already has a future contract. Each
 * private helper acts only when its optional input is present: moving the transfer and contract
 * dates, replacing buyer or seller team, repointing a contract, and ending a loan the day before
 * the transfer.
 */
using System;
using System.Globalization;
using System.Linq;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

partial class TransferValidator : TransferActionBase
{
    private Player _player;
    private Team _destinationClub;
    private Team _sourceClub;
    private Contract _contract;
    private TransferInfo _transferInfo;
    private TransferDate _transferDate;
    private ObjectMemoryList<PlayerOffer> _transferOffer;
    private Player _otherPlayer;
    private Team _otherSourceClub;
    private Team _otherDestinationClub;
    private DateTime? _newTransferDate;

    /// <summary>
    /// Reads transfer.Details and transfer.Date before chaining to another constructor of this
    /// class, so a null transfer fails here.
    /// </summary>
    public TransferValidator(Transfer transfer, Player player, Team sourceClub, Team destinationClub, DateTime? newTransferDate) : this(transfer.Details, transfer.Date, player, sourceClub, destinationClub, newTransferDate)
    {
    }

    internal override bool ValidateFields()
    {
        if(_newTransferDate != null && _newTransferDate.Value != _transferDate.Date)
        {
            var daysToTransfer = _newTransferDate.Value.Subtract(GameSession.GetGame(true).CurrentDate);
            // TimeSpan.Days is truncated, so 6 days and 20 hours gives 6 and is rejected, while
            // exactly 7 days passes. An unchanged date skips this check.
            if(daysToTransfer.Days < 7)
                throw new RuleException(
                    "The closest transfer date you can set for this transfer is '" +
                    GameSession.GetGame(true).CurrentDate.AddDays(7).ToString("d", CultureInfo.CreateSpecificCulture("es-ES")) +
                    "' one week from the current game date!");
        }

        if(HasOtherTransfers() && IsOtherPlayerDifferent())
            throw new RuleException("Both players already have a future transfer");

        return true;
    }

    private void TerminateOriginalLoan(Player loanedPlayer)
    {
        if(loanedPlayer == null)
            return;

        if(!loanedPlayer.HasLoanContract)
            return;

        var loanContract = loanedPlayer.LoanContract;

        // With the transfer on day D, a loan ending on D or later is cut to end on D-1, while a
        // loan ending before D stays as it was.
        if(loanContract.ContractExpiryDate < _transferDate.Date) return;
        loanContract.ContractExpiryDate = _transferDate.Date.AddDays(-1);
    }

    private void SaveDestinationClubContract()
    {
        if(_otherDestinationClub == null)
            return;

        if(_contract == null || _contract.IsNull)
            return;

        _contract.TeamPointer = _otherDestinationClub.Address;
    }

    private void UpdateFutureContract(Player player)
    {
        if(player == null)
            return;

        var futureContract = player.FutureContract;

        if(futureContract == null)
            return;

        futureContract.PersonPointer = player.RecordAddress;
    }

    private void SaveContractDate()
    {
        if(_newTransferDate != null)
            _contract.ContractStarted = _newTransferDate.Value;
    }

    private void SaveTransferDate()
    {
        if(_newTransferDate != null)
            _transferDate.Date = _newTransferDate.Value;
    }

    private bool IsOtherPlayerDifferent()
    {
        if(_otherPlayer == null)
            return false;

        return _otherPlayer.Address != _player.Address;
    }

    private void SaveBuyerTeam()
    {
        if(_otherDestinationClub != null)
            _transferInfo.BuyerTeam = _otherDestinationClub;
    }

    private void SaveSellerTeam()
    {
        if(_otherSourceClub != null)
            _transferInfo.SellerTeam = _otherSourceClub;
    }

    private bool HasOtherTransfers()
    {
        // A missing other player counts as having no future transfer.
        return _otherPlayer?.HasFutureContract ?? false;
    }
}
