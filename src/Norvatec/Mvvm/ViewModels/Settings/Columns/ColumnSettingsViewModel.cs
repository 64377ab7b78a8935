/*
 * Edits which columns are shown for each column key, with keys grouped by page type. Choosing a
 * page type fills PosibleColumnsKeys and picks the first key, and choosing a key runs LoadView.
 * LoadView turns the path tree from PropertiesReader into a tree of SelectableColumnViewModel,
 * ticking nodes whose path is in the saved ColumnsSettings. UpdateSelectedColumns is passed to
 * that tree as a callback; it rebuilds the flat SelectedColumns list and renumbers Order by list
 * position, which the move commands also keep in step. SaveViewChanges stores SelectedColumns in
 * Order into Settings.Instance, and the reset commands restore defaults and reload.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Norvatec.Framework.Collections;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Settings.Columns;

internal class ColumnSettingsViewModel : ViewModel, IFmrteSettingsView
{
    public ICommand MoveUpCommand { get; private set; }
    public ICommand MoveDownCommand { get; private set; }
    public ICommand RemoveSelectedCommand { get; private set; }
    public ICommand ClearSearchCriteriaCommand { get; private set; }
    public ICommand ResetAllToDefaultCommand { get; private set; }
    public ICommand ResetToDefaultCommand { get; private set; }

    /// <summary>
    /// A single non-blank character still counts as no criteria, so filtering needs at least two
    /// characters.
    /// </summary>
    public bool HasSearchCriteria => !string.IsNullOrWhiteSpace(SearchCriteria) && SearchCriteria.Length > 1;

    public string SearchCriteria
    {
        get => searchCriteria;
        set
        {
            // The field is stored before ApplySearchCriteria runs, because the filter reads
            // searchCriteria rather than the incoming value.
            RaiseAndSetIfChanged(ref searchCriteria, value);
            RaisePropertyChanged(nameof(HasSearchCriteria));
            ApplySearchCriteria();
        }
    }
    public ObservableCollection<ColumnBasePageType> PageTypes
    {
        get => pageTypes;
        set
        {
            RaiseAndSetIfChanged(ref pageTypes, value);
        }
    }
    public ColumnBasePageType SelectedPageType
    {
        get => selectedPageType;
        set
        {
            RaiseAndSetIfChanged(ref selectedPageType, value);
            // value must be one of the ColumnKeyByPageType keys.
            var posibleKeys = ColumnsSettingsCollection.ColumnKeyByPageType[value];
            PosibleColumnsKeys = new ObservableCollection<string>(posibleKeys);
            // Setting the key cascades into LoadView; with no keys for the page type this is null
            // and nothing loads.
            SelectedColumnKey = PosibleColumnsKeys.FirstOrDefault();
        }
    }
    public ObservableCollection<string> PosibleColumnsKeys
    {
        get => posibleColumnsKeys;
        set
        {
            RaiseAndSetIfChanged(ref posibleColumnsKeys, value);
        }
    }
    public string SelectedColumnKey
    {
        get => selectedColumnKey;
        set
        {
            RaiseAndSetIfChanged(ref selectedColumnKey, value);
            if (value != null)
            {
                LoadView();
            }
        }
    }
    public SelectableColumnViewModel AvailableColumns
    {
        get => availableColumns;
        set
        {
            RaiseAndSetIfChanged(ref availableColumns, value);
        }
    }
    public SelectableColumnViewModel SelectedColumn
    {
        get => selectedColumn;
        set
        {
            RaiseAndSetIfChanged(ref selectedColumn, value);
        }
    }
    public ObservableCollection<SelectableColumnViewModel> SelectedColumns
    {
        get => selectedColumns;
        set
        {
            RaiseAndSetIfChanged(ref selectedColumns, value);
        }
    }

    private SelectableColumnViewModel availableColumns;
    private SelectableColumnViewModel selectedColumn;
    private ObservableCollection<SelectableColumnViewModel> selectedColumns;

    private PropertiesReader propertiesReader;

    private ObservableCollection<ColumnBasePageType> pageTypes;
    private ColumnBasePageType selectedPageType;
    private ObservableCollection<string> posibleColumnsKeys;
    private string selectedColumnKey;
    private string searchCriteria;

    /// <summary>
    /// AvailableColumns is created before SelectedPageType is set, so availableColumns is never
    /// null when the cascade reaches ApplySearchCriteria.
    /// </summary>
    public ColumnSettingsViewModel() : base(false)
    {
        propertiesReader = new PropertiesReader();
        MoveUpCommand = new UICommand(MoveUpSelectedItem);
        RemoveSelectedCommand = new UICommand(RemoveSelectedItem);
        AvailableColumns = new SelectableColumnViewModel(UpdateSelectedColumns);
        ClearSearchCriteriaCommand = new UICommand(() => SearchCriteria = string.Empty);
        ResetToDefaultCommand = new UICommand(ResetToDefault);
        MoveDownCommand = new UICommand(MoveDownSelectedItem);
        PageTypes = new ObservableCollection<ColumnBasePageType>(ColumnsSettingsCollection.ColumnKeyByPageType.Keys);
        SelectedPageType = PageTypes.FirstOrDefault();
        ResetAllToDefaultCommand = new UICommand(ResetAllToDefault);
    }

    /// <summary>
    /// When the reader has no tree for the key, nothing changes and the previous tree stays shown.
    /// </summary>
    public void LoadView()
    {
        SelectableColumnViewModel columns = null;
        var itemData = propertiesReader.GetMemberFieldPathSelectionColumns(SelectedColumnKey);
        if (itemData.StringTreeCollection != null)
        {
            var columnSettings = Settings.Instance.ColumnsSettings[SelectedColumnKey];
            columns = new SelectableColumnViewModel(UpdateSelectedColumns) { IsExpanded = true };
            columns.Items = GetHierarchyViewModels(columns, itemData.StringTreeCollection, columnSettings);
            // The new tree is assigned before UpdateSelectedColumns reads availableColumns, and
            // the search is cleared last so the empty filter applies to the new tree.
            AvailableColumns = columns;
            UpdateSelectedColumns();
            SearchCriteria = string.Empty;
        }
    }
    /// <summary>
    /// Only the current key is written, and the result is always an empty string.
    /// </summary>
    public string SaveViewChanges()
    {
        if (SelectedColumnKey != null)
        {
            var orderedColumns = SelectedColumns.OrderBy(x => x.Order);
            // Each column keeps only its path; the other ColumnSetting arguments are set to false
            // and ColumnConverter.None rather than copied from the saved setting.
            var columnsSetting = orderedColumns.Select(x => new ColumnSetting(x.Path, false, ColumnConverter.None)).ToList();
            Settings.Instance.ColumnsSettings[SelectedColumnKey].Columns = columnsSetting;
            Settings.Instance.Save();
        }
        return string.Empty;
    }

    #region Private methods 
    /// <summary>
    /// Builds one level per call and recurses into each child, sorting children by Data. Order is
    /// the path's index in the saved columns. For saved [A.B, C], C gets Order 1 and an unsaved
    /// path gets int.MaxValue. The last sort on Items.Count puts leaves before branches.
    /// </summary>
    protected ObservableCollection<SelectableColumnViewModel> GetHierarchyViewModels(SelectableColumnViewModel parent, StringTreeCollection tree, ColumnsSettings columnsSettings)
    {
        List<SelectableColumnViewModel> result = new();
        foreach (var item in tree.Children.OrderBy(x => x.Data))
        {
            var name = GetNameForPath(item.Path);
            var isSelected = columnsSettings.Columns.Any(x => x.Path.Equals(item.Path, StringComparison.OrdinalIgnoreCase));
            var viewModel = new SelectableColumnViewModel(name, item.Path, parent, isSelected);
            viewModel.Items = GetHierarchyViewModels(viewModel, item, columnsSettings);
            // Only direct children are checked when choosing whether to expand.
            viewModel.IsExpanded = viewModel.IsSelected || (viewModel.HasChilds && viewModel.Items.Any(x => x.IsSelected));
            int index = columnsSettings.Columns.FindIndex(x => x.Path.Equals(item.Path, StringComparison.OrdinalIgnoreCase));
            viewModel.Order = index > -1 ? index : int.MaxValue;
            result.Add(viewModel);
        }
        return new ObservableCollection<SelectableColumnViewModel>(result.OrderBy(x => x.Items.Count));
    }

    /// <summary>
    /// Walks the tree depth first, testing each child before its own subtree, and never tests
    /// treeElement itself. Results are produced lazily as they are enumerated.
    /// </summary>
    protected IEnumerable<string> GetAllPathsMatchingCondition(SelectableColumnViewModel treeElement, Func<SelectableColumnViewModel, bool> condition)
    {
        if (treeElement.HasChilds)
        {
            foreach (var child in treeElement.Items)
            {
                if (condition(child))
                {
                    yield return child.Path;
                }
                if (child.HasChilds)
                {
                    foreach (var item in GetAllPathsMatchingCondition(child, condition))
                    {
                        yield return item;
                    }
                }
            }
        }
    }

    /// <summary>
    /// For "Player.Name", the lookup first tries the path "Player/Name". If that gives nothing, it
    /// looks up "Name" and passes TextHelper.SplitWords of the whole path as the second argument.
    /// </summary>
    private string GetNameForPath(string propName)
    {
        string result = Translations.GetByPath(propName.Replace(".", "/"), true);
        if (!string.IsNullOrEmpty(result))
        {
            return result;
        }
        if (propName.Split('.').Count() > 1)
        {
            result = Translations.Get(propName.Split('.').Last(), TextHelper.SplitWords(propName, " "), true);
        }
        else
        {
            result = Translations.Get(propName, TextHelper.SplitWords(propName, " "), true);
        }
        return result;
    }
    private static void UpdateItemOrderBasedOnListPosition(IList<SelectableColumnViewModel> items)
    {
        var counter = 0;
        while (counter < items.Count)
        {
            // The post-increment assigns the current index before advancing, so three items get
            // Order 0, 1 and 2.
            items[counter].Order = counter++;
        }
    }
    private void UpdateSelectedColumns()
    {
        // Replaces the whole collection rather than editing it in place, then renumbers it from 0.
        SelectedColumns = new ObservableCollection<SelectableColumnViewModel>(availableColumns.GetSelectedColumns());
        UpdateItemOrderBasedOnListPosition(SelectedColumns);
    }
    private void MoveUpSelectedItem(object obj)
    {
        if (selectedColumn != null)
        {
            // Order is renumbered after each move because SaveViewChanges sorts by Order, not by
            // list position.
            SelectedColumns.MoveItemUp(selectedColumn);
            UpdateItemOrderBasedOnListPosition(SelectedColumns);
        }
    }
    private void MoveDownSelectedItem(object obj)
    {
        if (selectedColumn != null)
        {
            SelectedColumns.MoveItemDown(selectedColumn);
            UpdateItemOrderBasedOnListPosition(SelectedColumns);
        }
    }
    private void RemoveSelectedItem(object obj)
    {
        // Only the tree flag is cleared; SelectedColumns changes only if the tree invokes its
        // UpdateSelectedColumns callback.
        if (selectedColumn != null)
        {
            selectedColumn.IsSelected = false;
        }
    }
    private void ApplySearchCriteria()
    {
        availableColumns.FilterBy(searchCriteria);
    }

    private void ResetAllToDefault(object obj)
    {
        // Defaults are restored for every column key and saved, but only the current key is
        // reloaded into the view.
        Settings.Instance.ColumnsSettings.SetDefaultValues();
        Settings.Instance.Save();
        LoadView();
    }
    private void ResetToDefault(object obj)
    {
        // Without a key there is nothing to reset, so the command does nothing.
        if (!string.IsNullOrWhiteSpace(SelectedColumnKey))
        {
            Settings.Instance.ColumnsSettings.SetDefaultValues(SelectedColumnKey);
            Settings.Instance.Save();
            LoadView();
        }
    }
    #endregion
}
