using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Gamers.Attributes;

/// <summary>
/// Copies the seven manager attributes between the game record and the view model. The view model
/// calls DomesticPlayerBias DomesticPlayer; both directions pair them by meaning.
/// </summary>
internal static class GamerAttributesSaver
{
    /// <summary>
    /// A null on either side does nothing, so the view model keeps its previous values.
    /// </summary>
    public static void CopyToViewModel(this GamerAttributesViewModel viewModel, GamerAttributes attributes)
    {
        if (viewModel == null || attributes == null)
            return;

        viewModel.HandsOnApproach = attributes.HandsOnApproach;
        viewModel.DomesticPlayer = attributes.DomesticPlayerBias;
        viewModel.TacticalConsistency = attributes.TacticalConsistency;
        viewModel.ClubPlayerLoyalty = attributes.ClubPlayerLoyalty;
        viewModel.SquadDiscipline = attributes.SquadDiscipline;
        viewModel.FinancialControl = attributes.FinancialControl;
        viewModel.MediaHandling = attributes.MediaHandling;
    }

    public static void CopyFromViewModel(this GamerAttributes attributes, GamerAttributesViewModel viewModel)
    {
        if (attributes == null || viewModel == null)
            return;

        attributes.HandsOnApproach = viewModel.HandsOnApproach;
        attributes.DomesticPlayerBias = viewModel.DomesticPlayer;
        attributes.TacticalConsistency = viewModel.TacticalConsistency;
        attributes.ClubPlayerLoyalty = viewModel.ClubPlayerLoyalty;
        attributes.SquadDiscipline = viewModel.SquadDiscipline;
        attributes.FinancialControl = viewModel.FinancialControl;
        attributes.MediaHandling = viewModel.MediaHandling;
    }
}
