/*
 * One labelled row of a finance-history grid: a translated caption plus the values for previous
 * months, which the grid reaches by index.
 */
using System.Collections.ObjectModel;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

public abstract class BaseEntryViewModel : ViewModel
{
    private string item;

    private ObservableCollection<MonthlyValueViewModel> previousMonths;

    internal BaseEntryViewModel(string item, bool trackChangedProperties = true)
        : base(trackChangedProperties: trackChangedProperties)
    {
        // The raw item is both the translation key and the fallback text.
        Item = item.GetTranslationWithFallback(item, true);
    }

    internal BaseEntryViewModel(string item, string tanslationContext, bool trackChangedProperties = true)
        : base(trackChangedProperties: trackChangedProperties)
    {
        // The key is the context, a slash, then the item, for example "Ctx/Tickets". If no
        // translation is found, the raw item is shown.
        Item = (tanslationContext + "/" + item).GetTranslationWithFallback(item, true);
    }

    public string Item
    {
        get => item;
        set => RaiseAndSetIfChanged(ref item, value);
    }

    public ObservableCollection<MonthlyValueViewModel> PreviousMonths
    {
        get => previousMonths;
        set => RaiseAndSetIfChanged(ref previousMonths, value);
    }
}
