/*
 * Copies fourteen staff role ratings between a game object and its view model in both directions.
 * Most properties share a name on both sides, but two are renamed in the view model. A new role
 * therefore needs its pairing added in both methods to survive a round trip.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class RolesAttributesMapper {
    public static void CopyToViewModel(this RolesAttributesViewModel viewModel, RolesAttributes rolesAttributes) {
        // Both arguments are checked because an extension method can be invoked on a null
        // receiver, and nothing is written in that case.
        if (viewModel == null || rolesAttributes == null) {
            return;
        }
        
        viewModel.AssistantManager = rolesAttributes.AssistantManager;
        viewModel.Manager = rolesAttributes.Manager;
        viewModel.Scout = rolesAttributes.Scout;
        viewModel.Coach = rolesAttributes.Coach;
        viewModel.Physio = rolesAttributes.Physio;
        viewModel.Chairman = rolesAttributes.Chairman;
        viewModel.DirectorOfFootball = rolesAttributes.DirectorOfFootball;
        // The game object's GoalkeepingCoach is held as GKCoach on the view model.
        viewModel.GKCoach = rolesAttributes.GoalkeepingCoach;
        viewModel.SportsScientist = rolesAttributes.SportsScientist;
        viewModel.TechnicalDirector = rolesAttributes.TechnicalDirector;
        viewModel.DataAnalyst = rolesAttributes.DataAnalyst;
        viewModel.FitnessCoach = rolesAttributes.FitnessCoach;
        viewModel.LoanManager = rolesAttributes.LoanManager;
        // HeadOfYouthDevelopment maps to HeadYouthDevelop, and CopyFromViewModel holds the reverse
        // pairing.
        viewModel.HeadYouthDevelop = rolesAttributes.HeadOfYouthDevelopment;
    }

    public static void CopyFromViewModel(this RolesAttributes rolesAttributes, RolesAttributesViewModel viewModel) {
        if (rolesAttributes == null || viewModel == null) {
            return;
        }
        
        // Mirrors CopyToViewModel assignment for assignment, including both renamed pairs, so the
        // two methods must be edited together.
        rolesAttributes.AssistantManager = viewModel.AssistantManager;
        rolesAttributes.Manager = viewModel.Manager;
        rolesAttributes.Scout = viewModel.Scout;
        rolesAttributes.Coach = viewModel.Coach;
        rolesAttributes.Physio = viewModel.Physio;
        rolesAttributes.Chairman = viewModel.Chairman;
        rolesAttributes.DirectorOfFootball = viewModel.DirectorOfFootball;
        rolesAttributes.GoalkeepingCoach = viewModel.GKCoach;
        rolesAttributes.SportsScientist = viewModel.SportsScientist;
        rolesAttributes.TechnicalDirector = viewModel.TechnicalDirector;
        rolesAttributes.DataAnalyst = viewModel.DataAnalyst;
        rolesAttributes.FitnessCoach = viewModel.FitnessCoach;
        rolesAttributes.LoanManager = viewModel.LoanManager;
        rolesAttributes.HeadOfYouthDevelopment = viewModel.HeadYouthDevelop;
    }
}
