/*
 * Copies the ten physical attribute values, including left and right foot, between a
 * PhysicalAttributes model and its view model: CopyFromModel fills the view model and CopyToModel
 * writes it back onto the model.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static class PhysicalAttributesMapping
{
    public static void CopyFromModel(this PhysicalAttributesViewModel vm, PhysicalAttributes attribute)
    {
        // A null on either side skips the copy silently.
        if (vm == null || attribute == null)
        {
            return;
        }

        vm.Acceleration = attribute.Acceleration;
        vm.Agility = attribute.Agility;
        vm.Balance = attribute.Balance;
        vm.Jumping = attribute.Jumping;
        vm.LeftFoot = attribute.LeftFoot;
        vm.NaturalFitness = attribute.NaturalFitness;
        vm.Pace = attribute.Pace;
        vm.RightFoot = attribute.RightFoot;
        vm.Stamina = attribute.Stamina;
        vm.Strength = attribute.Strength;
    }
    public static void CopyToModel(this PhysicalAttributes attribute, PhysicalAttributesViewModel vm)
    {
        // This is the same guard as in CopyFromModel, so the model is left unchanged when either
        // argument is null.
        if (vm == null || attribute == null)
        {
            return;
        }

        // The assignments run in a different order from CopyFromModel but cover the same ten
        // properties.
        attribute.Acceleration = vm.Acceleration;
        attribute.Pace = vm.Pace;
        attribute.Strength = vm.Strength;
        attribute.Stamina = vm.Stamina;
        attribute.Jumping = vm.Jumping;
        attribute.LeftFoot = vm.LeftFoot;
        attribute.Balance = vm.Balance;
        attribute.Agility = vm.Agility;
        attribute.RightFoot = vm.RightFoot;
        attribute.NaturalFitness = vm.NaturalFitness;
    }
}
