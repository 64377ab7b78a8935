/*
 * Moves staff mental ratings and the sports-science rating between the game objects and a single
 * view model that shows them together. Filling the view model reads from two sources, but writing
 * back is split into one overload per source, so saving every field takes both calls.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class MentalAttributesExtensions
{
    public static void CopyToViewModel(
        this MentalAttributesViewModel vm,
        StaffMentalAttributes attributes,
        MedicalAttributes medicalAttributes)
    {
        // All three arguments are required; if only the medical object is null, none of the mental
        // ratings are copied either, not just the sports-science one.
        if (vm == null
            || attributes == null
            || medicalAttributes == null)
        {
            return;
        }

        vm.Determination = attributes.Determination;
        vm.Motivating = attributes.Motivating;
        vm.LevelOfDiscipline = attributes.LevelOfDiscipline;
        vm.JudgingPotentialAbility = attributes.JudgingPlayerPotential;
        vm.Negotiating = attributes.Negotiating;
        vm.TacticalKnowledge = attributes.TacticalKnowledge;
        vm.Physio = attributes.Physiotherapy;
        vm.JudgingStaffAbility = attributes.JudgingStaffAbility;
        vm.MedicalSportsScience = medicalAttributes.SportsScience;
        vm.JudgingCurrentAbility = attributes.JudgingPlayerAbility;
    }

    public static void CopyFromViewModel(this StaffMentalAttributes a, MentalAttributesViewModel b)
    {
        if (a == null || b == null)
        {
            return;
        }

        a.Determination = b.Determination;
        a.Motivating = b.Motivating;
        a.LevelOfDiscipline = b.LevelOfDiscipline;
        // Several names differ between the two sides, as here and for Physiotherapy and
        // JudgingPlayerAbility, so keep each pair matched with its line in CopyToViewModel.
        a.JudgingPlayerPotential = b.JudgingPotentialAbility;
        a.Negotiating = b.Negotiating;
        a.TacticalKnowledge = b.TacticalKnowledge;
        a.Physiotherapy = b.Physio;
        a.JudgingStaffAbility = b.JudgingStaffAbility;
        a.JudgingPlayerAbility = b.JudgingCurrentAbility;
    }

    public static void CopyFromViewModel(this MedicalAttributes a, MentalAttributesViewModel b)
    {
        if (a == null)
        {
            return;
        }

        if (b == null)
        {
            return;
        }

        a.SportsScience = b.MedicalSportsScience;
    }
}
