using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

/// <summary>
/// Holds one player's history keyed by date, filled once when constructed from ProgressStorage.
/// </summary>
internal class PlayerHistory
{
    public Player SubjectPlayer;
    public Dictionary<DateTime, Dictionary<string, object>> HistoryByDate;
    
    public PlayerHistory(Player player)
    {
        SubjectPlayer = player;
        HistoryByDate = ProgressStorage.GetOriginalPlayersFromPreset(SubjectPlayer);
    }
}
