/*
 * Kinds of nation treatment, numbered 0 (Agreement) to 4 (Region).
 */
namespace Norvatec.Mvvm.Enums
{
    internal enum NationTreatmentType
    {
        Agreement = 0,
        Nation,
        Continent,
        ExcludedNation,
        Region
    }
}
