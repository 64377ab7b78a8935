/*
 * Copies eight personality values between a game object and its view model, with one method for
 * each direction. Each method returns without writing anything when either side is null. Property
 * names match on both sides, so each assignment is a direct copy.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class PersonalityAttributesMapper {
    public static void CopyToViewModel(this PersonalityAttributesViewModel viewModel, PersonalityAttributes personalityAttributes) {
        // The check runs before any assignment, so a null on either side leaves the view model
        // untouched rather than half filled.
        if (viewModel == null || personalityAttributes == null) {
            return;
        }
        
        viewModel.Adaptability = personalityAttributes.Adaptability;
        viewModel.Sportsmanship = personalityAttributes.Sportsmanship;
        viewModel.Pressure = personalityAttributes.Pressure;
        viewModel.Loyalty = personalityAttributes.Loyalty;
        viewModel.Professional = personalityAttributes.Professional;
        viewModel.Temperament = personalityAttributes.Temperament;
        viewModel.Ambition = personalityAttributes.Ambition;
        viewModel.Controversy = personalityAttributes.Controversy;
    }

    public static void CopyFromViewModel(this PersonalityAttributes personalityAttributes, PersonalityAttributesViewModel viewModel) {
        if (personalityAttributes == null || viewModel == null) {
            return;
        }
        
        // This assigns the same eight properties as CopyToViewModel, only in a different order.
        personalityAttributes.Adaptability = viewModel.Adaptability;
        personalityAttributes.Pressure = viewModel.Pressure;
        personalityAttributes.Professional = viewModel.Professional;
        personalityAttributes.Loyalty = viewModel.Loyalty;
        personalityAttributes.Controversy = viewModel.Controversy;
        personalityAttributes.Temperament = viewModel.Temperament;
        personalityAttributes.Ambition = viewModel.Ambition;
        personalityAttributes.Sportsmanship = viewModel.Sportsmanship;
    }
}
