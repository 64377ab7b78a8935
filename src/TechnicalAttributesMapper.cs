using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

/// <summary>
/// Copies the fourteen technical attributes of a player between the game and the player screen.
/// </summary>
internal static class TechnicalAttributesMapper
{
    /// <summary>
    /// Fills the view model from game data. A null on either side leaves the view model as it was.
    /// </summary>
    public static void CopyFromModel(this TechnicalAttributesViewModel vm, TechnicalAttributes attribute)
    {
        if (vm == null || attribute == null)
        {
            return;
        }

        vm.Corners = attribute.Corners;
        vm.Crossing = attribute.Crossing;
        vm.Dribbling = attribute.Dribbling;
        vm.Finishing = attribute.Finishing;
        vm.FirstTouch = attribute.FirstTouch;
        vm.Freekicks = attribute.Freekicks;
        vm.Heading = attribute.Heading;
        vm.LongShots = attribute.LongShots;
        vm.Longthrows = attribute.Longthrows;
        vm.Marking = attribute.Marking;
        vm.Passing = attribute.Passing;
        vm.PenaltyTaking = attribute.PenaltyTaking;
        vm.Tackling = attribute.Tackling;
        vm.Technique = attribute.Technique;
    }

    /// <summary>
    /// Writes back the same fourteen fields CopyFromModel reads. A null on either side writes
    /// nothing.
    /// </summary>
    public static void CopyToModel(this TechnicalAttributes attribute, TechnicalAttributesViewModel vm)
    {
        if (vm == null || attribute == null)
        {
            return;
        }

        attribute.Corners = vm.Corners;
        attribute.Crossing = vm.Crossing;
        attribute.Dribbling = vm.Dribbling;
        attribute.Finishing = vm.Finishing;
        attribute.FirstTouch = vm.FirstTouch;
        attribute.Freekicks = vm.Freekicks;
        attribute.Heading = vm.Heading;
        attribute.LongShots = vm.LongShots;
        attribute.Longthrows = vm.Longthrows;
        attribute.Marking = vm.Marking;
        attribute.Passing = vm.Passing;
        attribute.PenaltyTaking = vm.PenaltyTaking;
        attribute.Tackling = vm.Tackling;
        attribute.Technique = vm.Technique;
    }
}
