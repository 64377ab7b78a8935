/*
 * Contract kinds from Youth to FullTime, with Unset at 0.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum PersonContractType
    {
        Unset,
        Youth,
        Amateur,
        PartTime,
        FullTime
    }
}
