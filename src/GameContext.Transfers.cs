using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Managers;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

/// <summary>
/// The game context's transfers: the game's transfer manager at the address the loader finds,
/// read again once the game's date has moved on, and the transfer lists and players under the
/// names a new transfer uses.
/// </summary>
internal partial class GameContext
{
    private TransferManager transferManager;

    private DateTime transferManagerDate;

    public TransferManager TransferManager
    {
        get
        {
            DateTime today = IngameDate;
            if (transferManager == null || transferManagerDate != today)
            {
                transferManager = new TransferManager(siz.saa.Transfers, this);
                transferManagerDate = today;
            }

            return transferManager;
        }
    }

    public ObjectMemoryList<TransferInfo> TransferInfo => mff;

    public ObjectMemoryList<TransferDate> TransferDate => mfg;

    public List<Player> PlayerCollection => mez;
}
