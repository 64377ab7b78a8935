/*
 * Contract expiry states, from a free player to a contract expiring within a year, with Unset at
 * 0.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum ContractExpirationStatus
    {
        Unset,
        FreePlayer,
        ContractExpired,
        ContractExpiring6Mon,
        ContractExpiring1Year
    }
}
