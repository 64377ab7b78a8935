using System;
using System.Collections.Generic;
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

internal partial interface IGameEntity
{
    List<Agreement> Agreements { get; }
    List<Continent> Continents { get; }
    List<Region> Regions { get; }
}

internal partial interface IGameEntity
{
    /// <summary>
    /// The game's nations, under the name the player screens use (as Nations).
    /// </summary>
    List<Nation> Countries => Nations;

    /// <summary>
    /// The game's players, under the name the contract screens use (as Players).
    /// </summary>
    List<Player> PlayerList => Players;
}

internal partial interface IGameEntity
{
    /// <summary>
    /// The game's injuries, under the name the preset actions use (as mfz; GameContext has its
    /// own).
    /// </summary>
    List<Injury> Injuries => mfz;
}
