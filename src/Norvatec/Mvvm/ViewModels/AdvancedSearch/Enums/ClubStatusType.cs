/*
 * Club status choices, with Unset as the default value 0.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum ClubStatusType
    {
        Unset,
        Professional,
        SemiProfessional,
        Amateur
    }
}
