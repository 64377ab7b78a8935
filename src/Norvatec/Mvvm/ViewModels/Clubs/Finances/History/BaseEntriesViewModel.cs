/*
 * Base class for finance-history grids. It holds a collection of rows of type T and the column
 * layout a grid binds to. Derived classes implement LoadView and SaveViewChanges and fill the rows
 * through AddItem. They then call RebuildColumnsSettings, which puts the base columns first and
 * then adds one writable column for each month in the first row's PreviousMonths.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

public abstract class BaseEntriesViewModel<T> : ViewModel, IGenericView, ISavableView where T : BaseEntryViewModel
{
    internal readonly Framework.GameObjects.Finances finances;
    protected ColumnsSettings? columnsSettings;
    protected ObservableCollection<T>? items;

    internal BaseEntriesViewModel(Framework.GameObjects.Finances? finances)
        : base(trackChangedProperties: false)
    {
        this.finances = finances;
        Items = new ObservableCollection<T>();
    }

    public ObservableCollection<T> Items
    {
        get => items;
        set => RaiseAndSetIfChanged(ref items, value);
    }

    public ColumnsSettings ColumnsSettings
    {
        get => columnsSettings;
        set => RaiseAndSetIfChanged(ref columnsSettings, value);
    }

    public abstract void LoadView();

    public abstract string SaveViewChanges();

    /// <summary>
    /// Reads the month count from the first row only. It returns null when there are no rows or
    /// when that row has no PreviousMonths collection; twelve monthly values give 12.
    /// </summary>
    protected virtual int? GetNumberOfMonthsAvailable()
    {
        var item = (BaseEntryViewModel)Items.FirstOrDefault();
        if (item == null)
        {
            return null;
        }

        var collection = item.PreviousMonths;
        if (collection == null)
        {
            return null;
        }

        return collection.Count;
    }

    protected void AddItem(T item)
    {
        Items.Add(item);
    }

    /// <summary>
    /// By default there are no fixed columns, so the grid shows only the month columns unless a
    /// derived class returns its own leading columns.
    /// </summary>
    protected virtual List<ColumnSetting> GetBaseColumns()
    {
        return new List<ColumnSetting>();
    }

    /// <summary>
    /// With two base columns and a first row holding three months, the result has five columns, and
    /// the last one binds to "PreviousMonths[2].Value".
    /// </summary>
    protected void RebuildColumnsSettings()
    {
        var result = new ColumnsSettings
        {
            Columns = GetBaseColumns()
        };
        // The layout comes from the first row alone, so every row's months bind through the same
        // index positions.
        var item = (BaseEntryViewModel)Items.FirstOrDefault();
        var collection = item?.PreviousMonths;
        if (collection != null && collection.Any())
        {
            for (var index = 0; index < collection.Count; index++)
            {
                var date = collection[index].ReferenceDate;
                // The header is the abbreviated month name and four-digit year, formatted in the
                // configured culture.
                string header = date.ToString("MMM yyyy", Config.CurrentCulture);
                var columnSetting = new ColumnSetting
                {
                    Name = header, Path = $"{nameof(BaseEntryViewModel.PreviousMonths)}[{index}].{nameof(MonthlyValueViewModel.Value)}", IsWritable = true
                };
                result.Columns.Add(columnSetting);
            }
        }

        // A new ColumnsSettings instance is assigned rather than the existing one being changed,
        // so the setter sees a different reference and can report the change.
        ColumnsSettings = result;
    }
}
