using System.Collections.Generic;
using Norvatec.Mvvm.ViewModels.Nations;

/// <summary>
/// The lists of the loaded game's objects that the preset actions choose from.
/// </summary>
internal sealed class GameRelations
{
    public static GameRelations Instance { get; } = new GameRelations();

    /// <summary>
    /// The loaded game's nations by name; with includeNone, a "None" entry (id 0) comes first.
    /// </summary>
    public IEnumerable<NationNameViewModel> GetNationNameViewModels(bool includeNone)
    {
        var game = GameSession.GetGame(true);
        return includeNone ? NationListBuilder.GetNationsWithNone(game) : NationListBuilder.GetSortedNations(game);
    }
}
