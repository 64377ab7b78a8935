/*
 * Whether an income statement entry is income or expenditure.
 */
namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History
{
    public enum IncomeStatementEntityType
    {
        Income, Expenditure
    }
}
