/*
 * Copies goalkeeper ratings from a view model onto a game object, one property at a time.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class GoalKeeperAttributesMapper {
    public static void CopyFromViewModel(this GoalKeeperAttributes goalKeeperAttributes, GoalKeeperAttributesViewModel viewModel) {
        // Extension methods can be called on a null receiver, so a null on either side returns
        // with nothing written instead of throwing.
        if (goalKeeperAttributes == null || viewModel == null) {
            return;
        }
        
        // All eleven values are assigned exactly as read, with no conversion in this method.
        goalKeeperAttributes.AerialAbility = viewModel.AerialAbility;
        goalKeeperAttributes.Eccentricity = viewModel.Eccentricity;
        goalKeeperAttributes.RushingOut = viewModel.RushingOut;
        goalKeeperAttributes.Reflexes = viewModel.Reflexes;
        goalKeeperAttributes.Throwing = viewModel.Throwing;
        goalKeeperAttributes.Kicking = viewModel.Kicking;
        goalKeeperAttributes.CommandOfArea = viewModel.CommandOfArea;
        goalKeeperAttributes.Handling = viewModel.Handling;
        goalKeeperAttributes.Communication = viewModel.Communication;
        goalKeeperAttributes.OneOnOnes = viewModel.OneOnOnes;
        goalKeeperAttributes.TendencyToPunch = viewModel.TendencyToPunch;
    }
}
