/*
 * Preset levels from Legend down to VeryPoor, followed by Increment and Decrement.
 */
namespace Norvatec.Mvvm.Enums
{
    public enum PresetsEnum
    {
        Legend,
        WorldClass,
        International,
        Pro,
        Average,
        Poor,
        VeryPoor,
        Increment,
        Decrement
    }
}
