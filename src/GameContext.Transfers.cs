<<<<<<< HEAD
using System;
using Norvatec.Framework.GameObjects.Managers;

/// <summary>
/// The game context's transfers under the name the newer objects use: the game's transfer
/// manager at the address the loader finds, read again once the game's date has moved on.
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
=======
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

/// <summary>
/// The game's transfer lists and players under the names a new transfer uses.
/// </summary>
internal partial class GameContext
{
    public ObjectMemoryList<TransferInfo> TransferInfo => mff;

    public ObjectMemoryList<TransferDate> TransferDate => mfg;

    public List<Player> PlayerCollection => mez;
>>>>>>> issue8e
}
