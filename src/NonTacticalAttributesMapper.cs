/*
 * Moves four staff attributes between a game object and its view model in both directions.
 * CopyToViewModel fills the view model, and CopyFromViewModel writes its values back. The two
 * methods cover the same properties by the same names.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class NonTacticalAttributesMapper {
    /// <summary>
    /// Loads the same four values into the view model; a null on either side does nothing.
    /// </summary>
    public static void CopyToViewModel(this NonTacticalAttributesViewModel viewModel, NonTacticalAttributes nonTacticalAttributes) {
        if (viewModel == null || nonTacticalAttributes == null) {
            return;
        }
        
        viewModel.BuyingPlayers = nonTacticalAttributes.BuyingPlayers;
        viewModel.SquadRotation = nonTacticalAttributes.SquadRotation;
        viewModel.MindGames = nonTacticalAttributes.MindGames;
        viewModel.HardnessOfTraining = nonTacticalAttributes.HardnessOfTraining;
    }

    public static void CopyFromViewModel(this NonTacticalAttributes nonTacticalAttributes, NonTacticalAttributesViewModel viewModel) {
        // The extension receiver may itself be null, so this guard returns with nothing written if
        // either side is missing.
        if (nonTacticalAttributes == null || viewModel == null) {
            return;
        }
        
        // These are the same four properties, in the same order, as in CopyToViewModel.
        nonTacticalAttributes.BuyingPlayers = viewModel.BuyingPlayers;
        nonTacticalAttributes.SquadRotation = viewModel.SquadRotation;
        nonTacticalAttributes.MindGames = viewModel.MindGames;
        nonTacticalAttributes.HardnessOfTraining = viewModel.HardnessOfTraining;
    }
}
