using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class ScoutingAttributesMapper {
    /// <summary>
    /// Loads the three scouting values into the view model; a null on either side does nothing.
    /// </summary>
    public static void CopyToViewModel(this ScoutingAttributesViewModel viewModel, ScoutingAttributes scoutingAttributes) {
        if (viewModel == null || scoutingAttributes == null) {
            return;
        }
        
        viewModel.JudgingPlayerData = scoutingAttributes.JudgingPlayerData;
        viewModel.PresentingData = scoutingAttributes.PresentingData;
        viewModel.JudgingTeamData = scoutingAttributes.JudgingTeamData;
    }

    /// <summary>
    /// Writes the three scouting values to the game object.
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
