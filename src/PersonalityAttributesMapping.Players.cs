using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class PersonalityAttributesMapping
{
    /// <summary>
    /// Writes back the eight personality fields CopyFromModel reads. A null on either side writes
    /// nothing.
    /// </summary>
    public static void CopyToModel(this PersonalityAttributes attribute, PersonalityAttributesViewModel vm)
    {
        if (vm == null || attribute == null)
        {
            return;
        }

        attribute.Adaptability = vm.Adaptability;
        attribute.Ambition = vm.Ambition;
        attribute.Controversy = vm.Controversy;
        attribute.Loyalty = vm.Loyalty;
        attribute.Pressure = vm.Pressure;
        attribute.Professional = vm.Professional;
        attribute.Sportsmanship = vm.Sportsmanship;
        attribute.Temperament = vm.Temperament;
    }
}
