using System;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

/// <summary>
/// Checks a change to a stored transfer: the transfer's own player, teams and contract, and the
/// newly picked player, seller, buyer and date (null where nothing new was picked).
/// </summary>
partial class TransferValidator
{
    public TransferValidator(TransferInfo transferInfo, TransferDate transferDate, Player player, Team sourceClub, Team destinationClub, DateTime? newTransferDate)
    {
        _transferInfo = transferInfo;
        _transferDate = transferDate;
        _player = transferInfo?.Player;
        _sourceClub = transferInfo?.SellerTeam;
        _destinationClub = transferInfo?.BuyerTeam;
        _contract = _player?.FutureContract;
        _transferOffer = _player?.ContractOffers;
        _otherPlayer = player;
        _otherSourceClub = sourceClub;
        _otherDestinationClub = destinationClub;
        _newTransferDate = newTransferDate;
    }
}
