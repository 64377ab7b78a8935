/*
 * Hosts the income, expenditure and monthly summary views of a club's finance history, all built
 * over the same Finances object. LoadView and SaveViewChanges pass the call on to each child in
 * turn: income, then expenditure, then summary. A null child is skipped.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

public class IncomeStatementContainerViewModel : ViewModel, IGenericView, ISavableView
{
    private IncomeStatementViewModel income;
    private IncomeStatementViewModel expenditure;
    private MonthlySummaryViewModel monthlySummaryViewModel;

    internal IncomeStatementContainerViewModel(Framework.GameObjects.Finances finances)
        : base(trackChangedProperties: false)
    {
        // Income and expenditure use the same view-model class and differ only in the entity type
        // passed in.
        Income = new IncomeStatementViewModel(IncomeStatementEntityType.Income, finances);
        Expenditure = new IncomeStatementViewModel(IncomeStatementEntityType.Expenditure, finances);
        MonthlySummary = new MonthlySummaryViewModel(finances);
    }

    public IncomeStatementViewModel Income
    {
        get => income;
        set => RaiseAndSetIfChanged(ref income, value);
    }

    public IncomeStatementViewModel Expenditure
    {
        get => expenditure;
        set => RaiseAndSetIfChanged(ref expenditure, value);
    }

    public MonthlySummaryViewModel MonthlySummary
    {
        get => monthlySummaryViewModel;
        set => RaiseAndSetIfChanged(ref monthlySummaryViewModel, value);
    }

    public void LoadView()
    {
        var result = Income;
        result?.LoadView();
        var expenditureViewModel = Expenditure;
        expenditureViewModel?.LoadView();
        var monthlySummary = MonthlySummary;
        monthlySummary?.LoadView();
    }

    public string SaveViewChanges()
    {
        var result = Income;
        // Each child's save message is ignored; only the work done by the save matters here.
        result?.SaveViewChanges();
        var expenditureViewModel = Expenditure;
        expenditureViewModel?.SaveViewChanges();
        var monthlySummary = MonthlySummary;
        monthlySummary?.SaveViewChanges();
        // This container never reports a save message of its own.
        return string.Empty;
    }
}
