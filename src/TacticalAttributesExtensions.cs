using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

/// <summary>
/// Copies the fourteen coach tactical preferences between the game record and the view model.
/// </summary>
internal static class TacticalAttributesExtensions
{
    public static void CopyToViewModel(
        this TacticalAttributesViewModel tacticalAttributesViewModel,
        CoachTacticalAttributes tacticalAttributes)
    {
        // If either argument is null, nothing is written.
        if (tacticalAttributesViewModel == null || tacticalAttributes == null)
        {
            return;
        }

        tacticalAttributesViewModel.Flamboyancy = tacticalAttributes.Flamboyancy;
        // The casing differs between sides: Offside on the view model, OffSide on the record. A
        // rename on either side must be matched here and in CopyFromViewModel.
        tacticalAttributesViewModel.Offside = tacticalAttributes.OffSide;
        tacticalAttributesViewModel.Attacking = tacticalAttributes.Attacking;
        tacticalAttributesViewModel.UseOfPlaymaker = tacticalAttributes.UseOfPlaymaker;
        tacticalAttributesViewModel.Directness = tacticalAttributes.Directness;
        tacticalAttributesViewModel.FreeRoles = tacticalAttributes.FreeRoles;
        tacticalAttributesViewModel.Pressing = tacticalAttributes.Pressing;
        tacticalAttributesViewModel.UseOfSubstitutions = tacticalAttributes.UseOfSubstitutions;
        tacticalAttributesViewModel.SittingBack = tacticalAttributes.SittingBack;
        tacticalAttributesViewModel.Width = tacticalAttributes.Width;
        tacticalAttributesViewModel.Marking = tacticalAttributes.Marking;
        tacticalAttributesViewModel.Tempo = tacticalAttributes.Tempo;
        tacticalAttributesViewModel.Depth = tacticalAttributes.Depth;
        tacticalAttributesViewModel.Flexibility = tacticalAttributes.Flexibility;
    }

    public static void CopyFromViewModel(this CoachTacticalAttributes att, TacticalAttributesViewModel tacticalAttributesViewModel)
    {
        if (att == null
            || tacticalAttributesViewModel == null)
        {
            return;
        }

        // The fields are listed in a different order than in CopyToViewModel, but the same
        // fourteen are assigned. When adding a field, check both lists by name, since the order
        // gives no visual match.
        att.Flamboyancy = tacticalAttributesViewModel.Flamboyancy;
        att.Depth = tacticalAttributesViewModel.Depth;
        att.Tempo = tacticalAttributesViewModel.Tempo;
        att.Marking = tacticalAttributesViewModel.Marking;
        att.Width = tacticalAttributesViewModel.Width;
        att.SittingBack = tacticalAttributesViewModel.SittingBack;
        att.UseOfSubstitutions = tacticalAttributesViewModel.UseOfSubstitutions;
        att.Pressing = tacticalAttributesViewModel.Pressing;
        att.FreeRoles = tacticalAttributesViewModel.FreeRoles;
        att.Directness = tacticalAttributesViewModel.Directness;
        att.UseOfPlaymaker = tacticalAttributesViewModel.UseOfPlaymaker;
        att.OffSide = tacticalAttributesViewModel.Offside;
        att.Attacking = tacticalAttributesViewModel.Attacking;
        att.Flexibility = tacticalAttributesViewModel.Flexibility;
    }
}
