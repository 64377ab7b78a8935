/*
 * Lists a staff member's tendencies as TendencyItemViewModel rows with a selection, and saves by
 * delegating to each row. The constructor only stores the staff. Items and SelectedItems stay null
 * until LoadView or a caller sets them, so SelectedItem and SaveViewChanges rely on LoadView
 * having run first.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class TendenciesListViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Staff staff;

    private ObservableCollection<TendencyItemViewModel> items;

    private ObservableCollection<TendencyItemViewModel> selectedItems;

    public TendenciesListViewModel(Staff staff) : base(false)
    {
        this.staff = staff;
    }

    public ObservableCollection<TendencyItemViewModel> Items
    {
        get => items;
        set => RaiseAndSetIfChanged(ref items, value);
    }
    public ObservableCollection<TendencyItemViewModel> SelectedItems
    {
        get => selectedItems;
        set => RaiseAndSetIfChanged(ref selectedItems, value);
    }

    /// <summary>
    /// Single-selection view over SelectedItems: reading returns the first entry or null, and
    /// setting replaces the whole selection with the value, or empties it for null.
    /// </summary>
    public TendencyItemViewModel SelectedItem
    {
        get => SelectedItems.FirstOrDefault();
        set
        {
            SelectedItems.Clear();

            if (value != null)
                SelectedItems.Add(value);
            
            RaisePropertyChanged(nameof(SelectedItem));
        }
    }

    public void LoadView()
    {
        // With no staff, nothing is built and both collections keep their current values.
        if (staff == null)
            return;

        var items = staff.Tendencies.Select(x => new TendencyItemViewModel(x));
        
        // The selection is replaced along with Items, so no selected row points into the previous
        // list.
        SelectedItems = new ObservableCollection<TendencyItemViewModel>();
        Items = new ObservableCollection<TendencyItemViewModel>(items);
    }

    public string SaveViewChanges()
    {
        foreach (var item in Items)
        {
            item.SaveViewChanges();
        }

        // Always returns an empty string; the rows' own return values are not used.
        return string.Empty;
    }
}
