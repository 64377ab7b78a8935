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
}
