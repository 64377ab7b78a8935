using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class GoalKeeperAttributesMapper
{
    /// <summary>
    /// Fills the view model with the same eleven goalkeeping values CopyFromViewModel writes. A
    /// null on either side changes nothing.
    /// </summary>
    public static void CopyToViewModel(this GoalKeeperAttributesViewModel viewModel, GoalKeeperAttributes goalKeeperAttributes)
    {
        if (goalKeeperAttributes == null || viewModel == null)
        {
            return;
        }

        viewModel.AerialAbility = goalKeeperAttributes.AerialAbility;
        viewModel.CommandOfArea = goalKeeperAttributes.CommandOfArea;
        viewModel.Communication = goalKeeperAttributes.Communication;
        viewModel.Eccentricity = goalKeeperAttributes.Eccentricity;
        viewModel.Handling = goalKeeperAttributes.Handling;
        viewModel.Kicking = goalKeeperAttributes.Kicking;
        viewModel.OneOnOnes = goalKeeperAttributes.OneOnOnes;
        viewModel.Reflexes = goalKeeperAttributes.Reflexes;
        viewModel.RushingOut = goalKeeperAttributes.RushingOut;
        viewModel.TendencyToPunch = goalKeeperAttributes.TendencyToPunch;
        viewModel.Throwing = goalKeeperAttributes.Throwing;
    }
}
