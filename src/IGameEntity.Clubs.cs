using System;
using Norvatec.Framework.GameObjects;

internal partial interface IGameEntity
{
    /// <summary>
    /// The game's transfer offers, under the name the club screens use (as TransferInfos).
    /// </summary>
    ObjectMemoryList<TransferInfo> Transfers => TransferInfos;

    /// <summary>
    /// The game's current date, under the name the finances screen uses (as CurrentDate).
    /// </summary>
    DateTime Date => CurrentDate;
}
