using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class ScoutingAttributesMapper {
    /// <summary>
    /// Writes three scouting values to the game object; this class has no method that loads them
    /// into the view model.
    /// </summary>
    public static void CopyFromViewModel(this ScoutingAttributes scoutingAttributes, ScoutingAttributesViewModel viewModel) {
        if (scoutingAttributes == null || viewModel == null) {
            return;
        }
        
        scoutingAttributes.JudgingPlayerData = viewModel.JudgingPlayerData;
        scoutingAttributes.PresentingData = viewModel.PresentingData;
        scoutingAttributes.JudgingTeamData = viewModel.JudgingTeamData;
    }
}
