/*
 * Copies the five hidden attribute values between a HiddenAttributes model and its view model,
 * with one extension method for each direction. Both methods assign the same five properties.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static class HiddenAttributesMapping
{
    public static void CopyFromModel(this HiddenAttributesViewModel vm, HiddenAttributes attribute)
    {
        // If either argument is null, nothing is copied and no error is raised.
        if (vm == null || attribute == null)
        {
            return;
        }

        vm.InjuryProness = attribute.InjuryProness;
        vm.Dirtiness = attribute.Dirtiness;
        vm.ImportantMatches = attribute.ImportantMatches;
        vm.Consistency = attribute.Consistency;
        vm.Versatility = attribute.Versatility;
    }
    public static void CopyToModel(this HiddenAttributes attribute, HiddenAttributesViewModel vm)
    {
        if (vm == null || attribute == null)
        {
            return;
        }

        attribute.InjuryProness = vm.InjuryProness;
        attribute.Dirtiness = vm.Dirtiness;
        attribute.Versatility = vm.Versatility;
        attribute.ImportantMatches = vm.ImportantMatches;
        attribute.Consistency = vm.Consistency;
    }
}
