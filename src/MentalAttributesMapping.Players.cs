using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class MentalAttributesMapping
{
    /// <summary>
    /// Fills the view model with the fourteen mental fields CopyToModel writes. A null on either
    /// side leaves the view model unchanged.
    /// </summary>
    public static void CopyFromModel(this MentalAttributesViewModel vm, MentalAttributes attribute)
    {
        if (vm == null || attribute == null)
        {
            return;
        }

        vm.Aggression = attribute.Aggression;
        vm.Anticipation = attribute.Anticipation;
        vm.Bravery = attribute.Bravery;
        vm.Composure = attribute.Composure;
        vm.Concentration = attribute.Concentration;
        vm.Decisions = attribute.Decisions;
        vm.Determination = attribute.Determination;
        vm.Flair = attribute.Flair;
        vm.Leadership = attribute.Leadership;
        vm.OffTheBall = attribute.OffTheBall;
        vm.Positioning = attribute.Positioning;
        vm.Teamwork = attribute.Teamwork;
        vm.Vision = attribute.Vision;
        vm.Workrate = attribute.Workrate;
    }
}
