/*
 * Copies fourteen tactical preferences between a coach's game object and its view model, casting
 * each value to sbyte on the way in and to byte on the way out. The two methods list the
 * properties in different orders but cover the same set, so any new property needs a line in both.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class TacticalAttributesExtensions
{
    public static void CopyToViewModel(
        this TacticalAttributesViewModel tacticalAttributesViewModel,
        CoachTacticalAttributes tacticalAttributes)
    {
        // If either argument is null, the method returns without touching the other object.
        if (tacticalAttributesViewModel == null || tacticalAttributes == null)
        {
            return;
        }

        // The explicit cast does not check the range: in the default unchecked context an integer
        // above 127 wraps, so 200 becomes -56 in the view model.
        tacticalAttributesViewModel.Flamboyancy = (sbyte)tacticalAttributes.Flamboyancy;
        tacticalAttributesViewModel.Offside = (sbyte)tacticalAttributes.OffSide;
        tacticalAttributesViewModel.Attacking = (sbyte)tacticalAttributes.Attacking;
        tacticalAttributesViewModel.UseOfPlaymaker = (sbyte)tacticalAttributes.UseOfPlaymaker;
        tacticalAttributesViewModel.Directness = (sbyte)tacticalAttributes.Directness;
        tacticalAttributesViewModel.FreeRoles = (sbyte)tacticalAttributes.FreeRoles;
        tacticalAttributesViewModel.Pressing = (sbyte)tacticalAttributes.Pressing;
        tacticalAttributesViewModel.UseOfSubstitutions = (sbyte)tacticalAttributes.UseOfSubstitutions;
        tacticalAttributesViewModel.SittingBack = (sbyte)tacticalAttributes.SittingBack;
        tacticalAttributesViewModel.Width = (sbyte)tacticalAttributes.Width;
        tacticalAttributesViewModel.Marking = (sbyte)tacticalAttributes.Marking;
        tacticalAttributesViewModel.Tempo = (sbyte)tacticalAttributes.Tempo;
        tacticalAttributesViewModel.Depth = (sbyte)tacticalAttributes.Depth;
        tacticalAttributesViewModel.Flexibility = (sbyte)tacticalAttributes.Flexibility;
    }

    public static void CopyFromViewModel(this CoachTacticalAttributes att, TacticalAttributesViewModel tacticalAttributesViewModel)
    {
        if (att == null
            || tacticalAttributesViewModel == null)
        {
            return;
        }

        // Casting back to byte reverses that wrap, so -56 returns to 200, and any value from 0 to
        // 255 that is copied in and straight back out is unchanged.
        att.Flamboyancy = (byte)tacticalAttributesViewModel.Flamboyancy;
        att.Depth = (byte)tacticalAttributesViewModel.Depth;
        att.Tempo = (byte)tacticalAttributesViewModel.Tempo;
        att.Marking = (byte)tacticalAttributesViewModel.Marking;
        att.Width = (byte)tacticalAttributesViewModel.Width;
        att.SittingBack = (byte)tacticalAttributesViewModel.SittingBack;
        att.UseOfSubstitutions = (byte)tacticalAttributesViewModel.UseOfSubstitutions;
        att.Pressing = (byte)tacticalAttributesViewModel.Pressing;
        att.FreeRoles = (byte)tacticalAttributesViewModel.FreeRoles;
        att.Directness = (byte)tacticalAttributesViewModel.Directness;
        att.UseOfPlaymaker = (byte)tacticalAttributesViewModel.UseOfPlaymaker;
        // Offside in the view model pairs with OffSide here; the two names differ only in case.
        att.OffSide = (byte)tacticalAttributesViewModel.Offside;
        att.Attacking = (byte)tacticalAttributesViewModel.Attacking;
        att.Flexibility = (byte)tacticalAttributesViewModel.Flexibility;
    }
}
