/*
 * Writes the fourteen mental attribute values from a MentalAttributesViewModel onto a
 * MentalAttributes model, as an extension method called on the model.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class MentalAttributesMapping
{
    public static void CopyToModel(this MentalAttributes attribute, MentalAttributesViewModel vm)
    {
        // A null model or view model returns without copying anything, so the caller gets no
        // signal that the write was skipped.
        if (vm == null || attribute == null)
        {
            return;
        }

        attribute.Aggression = vm.Aggression;
        attribute.Anticipation = vm.Anticipation;
        attribute.Bravery = vm.Bravery;
        attribute.Composure = vm.Composure;
        attribute.Concentration = vm.Concentration;
        attribute.Decisions = vm.Decisions;
        attribute.Determination = vm.Determination;
        attribute.Flair = vm.Flair;
        attribute.Leadership = vm.Leadership;
        attribute.OffTheBall = vm.OffTheBall;
        attribute.Positioning = vm.Positioning;
        attribute.Teamwork = vm.Teamwork;
        attribute.Vision = vm.Vision;
        attribute.Workrate = vm.Workrate;
    }
}
