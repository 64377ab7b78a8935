/*
 * Extends the Avalonia DataGrid so that its columns, editability and sort order come from a named
 * entry in the application's column settings rather than from markup. Setting ColumnsSettingsKey
 * loads that entry, checks the column paths against a known item type where the key is mapped, and
 * rebuilds every column with a localized header, binding mode and display converter. Groups wraps
 * incoming items in a grouped collection view when GroupBy is set, and the saved sort is applied
 * only to such a view. Double taps are re-raised with the current selection, and an attached
 * context menu gets the grid as its DataContext.
 */
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Styling;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Events;
using DordaNix.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace DordaNix.Controls
{
    public partial class FmrteDataGrid : DataGrid, IStyleable
    {
        /// <summary>
        /// Column paths and editable column paths for the current settings key. The key setter
        /// fills them and UpdateColumns reads them; null means no list was configured.
        /// </summary>
        private IEnumerable<string> columns;
        private IEnumerable<string> writableColumns;        

        public static readonly StyledProperty<string> ColumnsSettingsKeyProperty =
           AvaloniaProperty.Register<FmrteDataGrid, string>(nameof(ColumnsSettingsKey));

        public event EventHandler<ItemsClickedEventArgs> MouseDoubleClick;

        static FmrteDataGrid()
        {
            // The row menu reads the selection from the grid it is set on.
            ContextMenuProperty.Changed.AddClassHandler<FmrteDataGrid>((_, e) => OnContextMenuChanged(e));
        }

        /// <summary>
        /// The grid starts read-only and stays so until a settings key supplies at least one
        /// writable column.
        /// </summary>
        public FmrteDataGrid()
        {
            IsReadOnly = true;
            ColumnReordering += FmrteDataGrid_ColumnReordering;
            CanUserReorderColumns = true;
            CanUserResizeColumns = true;
            DoubleTapped += FmrteDataGrid_DoubleTapped;
        }

        /// <summary>
        /// Reuses the stock DataGrid theme, so this subclass gets the same templates and styles.
        /// </summary>
        protected override System.Type StyleKeyOverride => typeof(DataGrid);


        public string ColumnsSettingsKey
        {
            get
            {
                return GetValue(ColumnsSettingsKeyProperty);
            }
            set
            {
                SetValue(ColumnsSettingsKeyProperty, value);
                // Paths are filtered first, so the column fields below only ever hold paths that
                // survived FixColumnsForType for mapped keys.
                ColumnsSettings columnsSettings = GetColumnsSettingsWithTemporaryFix(value);

                this.columns = ((columnsSettings == null) ? null : columnsSettings.Columns);
                // Null when there are no settings or no writable list; an empty list is kept as it
                // is.
                this.writableColumns = ((!((columnsSettings != null) && (columnsSettings.WritableColumns != null))) ? null : columnsSettings.WritableColumns);
                // Both a missing list and an empty list leave the whole grid read-only. This must
                // run before UpdateColumns so that columns are built under the final grid state.
                base.IsReadOnly = (this.writableColumns == null) || !this.writableColumns.Any<string>();
                this.UpdateColumns();
                // Sorting uses the ItemsSource present at this moment, so it has an effect only if
                // a grouped view is already assigned.
                this.UpdateSort();
            }
        }

        private ColumnsSettings GetColumnsSettingsWithTemporaryFix(string key)
        {
            // The result goes straight to FixColumnsForType, which rewrites the lists of this same
            // object in place.
            ColumnsSettings columnsSettings = AppPaths.Current.ColumnsSettingsCollection[key];
            // Keys missing from the map keep their columns as they are.
            if (test.TryGetValue(key, out Type type))
            {
                return FixColumnsForType(type, columnsSettings);
            }
            else
            {
                return columnsSettings;
            }
        }

        public static readonly StyledProperty<string> GroupByProperty =
         AvaloniaProperty.Register<FmrteDataGrid, string>(nameof(GroupBy));
        public string GroupBy
        {
            get
            {
                return GetValue(GroupByProperty);
            }
            set
            {
                SetValue(GroupByProperty, value);
            }
        }
        

        public static readonly DirectProperty<FmrteDataGrid, IEnumerable> GroupsProperty =
            AvaloniaProperty.RegisterDirect<FmrteDataGrid, IEnumerable>(
                "Groups",
                o => o.Groups,
                (o, v) => o.Groups = v);

        /// <summary>
        /// Once grouping applies, the getter returns the wrapping view and not the collection that
        /// was assigned. GroupBy must already be set when Groups is assigned, because it is read
        /// only here.
        /// </summary>
        public IEnumerable Groups 
        {
            get { return ItemsSource; }
            set {
                if (value == null || string.IsNullOrEmpty(GroupBy))
                {
                    ItemsSource = value;
                    return;
                }

                var dataGridCollectionView = new DataGridCollectionView(value);
                // For example, GroupBy "Club.Name" groups rows by that property path of each item.
                dataGridCollectionView.GroupDescriptions.Add(new DataGridPathGroupDescription(GroupBy));

                ItemsSource = dataGridCollectionView;
            }
        }
        /// <summary>
        /// Maps settings keys to the item type whose property paths the key's column lists are
        /// checked against. Several keys share a type, for example the three message lists.
        /// </summary>
        private static Dictionary<string, Type> test = new Dictionary<string, Type>()
        {
            { "Clubs", typeof(Club) },
            { "VisibleClubs", typeof(Club) },
            { "Countries", typeof(Nation) },
            { "ClubContractOfferReceived", typeof(IContractOffer) },
            { "BidsReceived", typeof(ITransferOffer) },
            { "TransferLists", typeof(ITransferOffer) },
            { "TransferSearches", typeof(ITransferOffer) },
            { "TransferOffers", typeof(IReceivedTransferOffer) },
            { "ListView", typeof(Player) },
            { "CardView", typeof(Player) },
            { "News", typeof(NewsItem) },
            { "Messages", typeof(Message) },
            { "Inbox", typeof(Message) },
            { "Archived", typeof(Message) },
            { "StaffTheir", typeof(IStaffMember) },
            { "StaffMy", typeof(IStaffMember) }

        };

        private static void OnContextMenuChanged(AvaloniaPropertyChangedEventArgs e)
        {
            // Only a newly set ContextMenu is handled; clearing the property or setting another
            // control type does nothing.
            if (!(e.Sender is FmrteDataGrid DataGridEvent && e.NewValue is ContextMenu contexMenu)) return;
            contexMenu.DataContext = DataGridEvent;
        }

        private static void OnColumnsSettingsKeyChanged(AvaloniaPropertyChangedEventArgs e)
        {
            FmrteDataGrid DataGridEvent = (e.Sender as FmrteDataGrid);
            if (DataGridEvent == null)
                return;
            if (e.NewValue != e.OldValue)
                DataGridEvent.ColumnsSettingsKey = e.NewValue as string;
        }

        private void FmrteDataGrid_DoubleTapped(object sender, RoutedEventArgs e)
        {
            // The event carries every selected item, not only the row that was tapped.
            ItemsClickedEventArgs args = new ItemsClickedEventArgs(sender, SelectedItems);
            MouseDoubleClick?.Invoke(sender, args);
        }

        private void FmrteDataGrid_ColumnReordering(object sender, DataGridColumnReorderingEventArgs e)
        {  
        }

        private void UpdateSort()
        {
            if (string.IsNullOrWhiteSpace(ColumnsSettingsKey))
                return;
            if (ItemsSource == null)
                return;

            DataGridCollectionView dataGridCollectionView = ItemsSource as DataGridCollectionView;
            if (dataGridCollectionView == null)
                return;

            // Sort entries are read from the settings again and are not passed through
            // FixColumnsForType.
            ColumnsSettings columnsSettings = AppPaths.Current.ColumnsSettingsCollection[ColumnsSettingsKey];

            if (columnsSettings == null || columnsSettings.Sort == null)
                return;

            // Saved sorts replace all existing sort descriptions, and they are added in the order
            // stored, so the first entry is the primary key.
            dataGridCollectionView.SortDescriptions.Clear();
            foreach (SortColumn current in columnsSettings.Sort)
            {
                ListSortDirection listSortDirection = current.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                DataGridSortDescription item = DataGridSortDescription.FromPath(current.ColumnName, listSortDirection);
                dataGridCollectionView.SortDescriptions.Add(item);
            }
        }

        private void UpdateColumns()
        {
            // Columns are rebuilt from scratch each time; with no configured list the grid ends up
            // with no columns.
            Columns.Clear();
            if (columns == null)
                return;
            foreach (string propertyName in columns)
            {

                // The match ignores case. With no writable list, isReadOnly is false for every
                // column, and editing is blocked only by the grid-level IsReadOnly.
                bool isReadOnly = writableColumns != null && !writableColumns.Any((string p) => p.Equals(propertyName, StringComparison.InvariantCultureIgnoreCase));
                DataGridColumn dataGridColumn;
                if (propertyName.Equals("PlayerStatusInformation"))
                {
                    // If the resource is missing or is not a DataTemplate, the cast leaves
                    // CellTemplate null.
                    Application.Current.TryFindResource("CellTemplate_PlayerInf", out object value);
                    var templateColumn = new DataGridTemplateColumn();
                    templateColumn.Header = GetColumnHeader(propertyName, isReadOnly);
                    templateColumn.CellTemplate = value as DataTemplate;
                    templateColumn.SortMemberPath = propertyName;
                    dataGridColumn = templateColumn;
                }
                else
                {
                    // Read-only cells read their value once and do not follow later changes to the
                    // property. Editable cells write back to the item.
                    var bindingMode = isReadOnly ? BindingMode.OneTime : BindingMode.TwoWay;
                    var textColumn = new DataGridTextColumn();
                    textColumn.Header = GetColumnHeader(propertyName, isReadOnly);
                    textColumn.Binding = new Binding(propertyName, BindingMode.Default) { Mode = bindingMode, Converter = GetConverterForProperty(propertyName, isReadOnly) };
                    // Only the position description column sorts by a different path than the one
                    // it displays.
                    textColumn.SortMemberPath = GetSortMemberPath(propertyName);
                    dataGridColumn = textColumn;
                }
                dataGridColumn.IsReadOnly = isReadOnly;
                Columns.Add(dataGridColumn);
            }
        }

        private string GetSortMemberPath(string propertyName)
        {
            if (propertyName.Equals("Positions.PositionsDesc"))
                return "Positions.PositionsDescVal";
            return propertyName;
        }

        private string GetColumnHeader(string propertyName, bool isReadOnly)
        {
            string columnHeader = GetColumnHeaderAux(propertyName);
            if (isReadOnly)
                return columnHeader;
            // The checks are case-sensitive substrings, so "ContractWage" matches but "wage" does
            // not. Only editable money columns get the currency suffix; for example, "Wage" under
            // en-US becomes "Wage ($)" if the lookup returns "Wage".
            if (!propertyName.Contains("Value") && !propertyName.Contains("Balance") && !propertyName.Contains("Wage") && !propertyName.Contains("Price") && !propertyName.Contains("Prize"))
                return columnHeader;
            return columnHeader + " (" + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + ")";
        }

        private string GetColumnHeaderAux(string columnPropertyName)
        {
            // The ".Default" suffix is removed before lookup, so "Ability.Default" is looked up as
            // "Ability".
            string text = columnPropertyName.Replace(".Default", string.Empty);
            if (text.Contains("."))
            {
                // For a dotted path such as "Contract.Wage", the lookups go in this order: the
                // exact nested path under Attributes, then the first "Wage" under any Attributes
                // group, then the first "Wage" anywhere under MainWindow. The full path text is
                // passed as the fallback argument.
                string text2 = LanguageText.SelectText("/MainWindow/Attributes/" + text.Replace('.', '/') + "/@Name", true);
                if (!string.IsNullOrWhiteSpace(text2))
                    return text2;
                string text3 = text.Split('.').Last<string>();
                text2 = LanguageText.SelectText("(/MainWindow/Attributes/*/" + text3 + "/@Name)[1]", true);
                if (!string.IsNullOrWhiteSpace(text2))
                    return text2;
                return LanguageText.GetTextOrFallback("(/MainWindow/*/" + text3 + "/@Name)[1]", text);
            }
            else
            {
                // Underscores are treated as path separators, in the same way as dots above.
                if (text.Contains("_"))
                {
                    string text4 = LanguageText.SelectText("/MainWindow/Attributes/" + text.Replace('_', '/') + "/@Name", true);
                    if (!string.IsNullOrWhiteSpace(text4))
                        return text4;
                    string text3 = text.Split('_').Last<string>();
                    text4 = LanguageText.SelectText("(/MainWindow/Attributes/*/" + text3 + "/@Name)[1]", true);
                    if (!string.IsNullOrWhiteSpace(text4))
                        return text4;
                    return LanguageText.GetTextOrFallback("(/MainWindow/*/" + text3 + "/@Name)[1]", text);
                }
                string text5 = LanguageText.GetTextOrFallback("(/MainWindow/Attributes/*/" + text + "/@Name)[1]", text);
                if (!string.IsNullOrWhiteSpace(text5))
                {
                    return text5;
                }
                return LanguageText.GetTextOrFallback("(/MainWindow/*/" + text + "/@Name)[1]", text);
            }
        }

        private IValueConverter GetConverterForProperty(string propertyName, bool isReadOnly)
        {
            // Editable columns get no converter, so typed text goes back to the property
            // unformatted.
            if (!isReadOnly)
            {
                return null;
            }
            if (propertyName.Contains("Value") || propertyName.Contains("Balance") || propertyName.Contains("Wage") || propertyName.Contains("Price") || propertyName.Contains("Prize"))
            {
                // C0 formats as currency with no decimals, rounded; 1234.5 under en-US shows as
                // "$1,235".
                return new StringFormatValueConverter("{0:C0}", null);
            }
            if (propertyName.EndsWith("Date"))
            {
                // The date pattern comes from the UI culture, while headers take the currency
                // symbol from CurrentCulture. Under en-US the format becomes "{0:M/d/yyyy}".
                string shortDatePattern = Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;
                if (!string.IsNullOrEmpty(shortDatePattern))
                    return new StringFormatValueConverter("{0:" + shortDatePattern + "}", null);
            }
            return null;
        }

        /// <summary>
        /// Each path is replaced by the helper's result for the given type, and entries that become
        /// null or blank are then dropped. For example, ["Name", "Foo"] becomes ["Name"] if the
        /// helper returns an empty string for "Foo". The received object is changed in place and
        /// returned.
        /// </summary>
        private ColumnsSettings FixColumnsForType(Type type, ColumnsSettings columnsSettings)
        {
            if (columnsSettings == null)
                return columnsSettings;
            List<string> columns = columnsSettings.Columns;
            if (columns != null)
            {
                for (int i = 0; i < columnsSettings.Columns.Count; i++)
                {
                    string propertyName = columnsSettings.Columns[i];
                    columnsSettings.Columns[i] = DataGridColumnBugFixHelper.GetPropertyPathOrEmptyIfInvalid(type, propertyName);
                }
                columnsSettings.Columns = (from s in columnsSettings.Columns
                                           where !string.IsNullOrWhiteSpace(s)
                                           select s).ToList<string>();
            }
            if (columnsSettings.WritableColumns != null)
            {
                for (int i = 0; i < columnsSettings.WritableColumns.Count; i++)
                {
                    string propertyName = columnsSettings.WritableColumns[i];
                    columnsSettings.WritableColumns[i] = DataGridColumnBugFixHelper.GetPropertyPathOrEmptyIfInvalid(type, propertyName);
                }
                columnsSettings.WritableColumns = (from s in columnsSettings.WritableColumns
                                                   where !string.IsNullOrWhiteSpace(s)
                                                   select s).ToList<string>();
            }
            return columnsSettings;
        }
    }
}
