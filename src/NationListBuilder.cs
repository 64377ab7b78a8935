/*
 * Builds nation name view models for pickers, sorted by name, with an optional leading "None"
 * entry.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.ViewModels.Nations;

internal static class NationListBuilder {
    public static List<NationNameViewModel> GetNationsWithNone(IGameEntity gameEntity) {
        List<NationNameViewModel> replaceList = GetSortedNations(gameEntity);
        // Inserted after sorting so "None", with value 0, stays first whatever the nation names
        // are.
        replaceList.Insert(0, new NationNameViewModel("None", 0));

        return replaceList;
    }

    public static List<NationNameViewModel> GetSortedNations(IGameEntity gameEntity) {
        return gameEntity.Nations.Select(n => new NationNameViewModel(n)).OrderBy(nvm => nvm.Name).ToList();
    }
}
