/*
 * Transfer status choices: Unset, transfer listed, or on loan.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum TransferStatusType
    {
        Unset,
        TransListed,
        Loan
    }
}
