/*
 * Fills a PersonalityAttributesViewModel from a PersonalityAttributes model by copying its eight
 * values, as an extension method on the view model.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class PersonalityAttributesMapping
{
    public static void CopyFromModel(this PersonalityAttributesViewModel vm, PersonalityAttributes attribute)
    {
        // Returns with nothing copied when either side is null.
        if (vm == null || attribute == null)
        {
            return;
        }

        vm.Adaptability = attribute.Adaptability;
        vm.Ambition = attribute.Ambition;
        vm.Controversy = attribute.Controversy;
        vm.Loyalty = attribute.Loyalty;
        vm.Pressure = attribute.Pressure;
        vm.Professional = attribute.Professional;
        vm.Sportsmanship = attribute.Sportsmanship;
        vm.Temperament = attribute.Temperament;
    }
}
