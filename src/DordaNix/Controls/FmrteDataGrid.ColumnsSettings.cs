using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

namespace DordaNix.Controls
{
    /// <summary>
    /// Columns given by a view model instead of a settings key (the finance history grids): one
    /// text column per ColumnSetting, headed by its name (or, without one, as a keyed column of
    /// that path is), bound to its path, editable when it is writable.
    /// </summary>
    public partial class FmrteDataGrid
    {
        public static readonly StyledProperty<ColumnsSettings> ColumnsSettingsProperty =
            AvaloniaProperty.Register<FmrteDataGrid, ColumnsSettings>(nameof(ColumnsSettings));

        public ColumnsSettings ColumnsSettings
        {
            get => GetValue(ColumnsSettingsProperty);
            set => SetValue(ColumnsSettingsProperty, value);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == ColumnsSettingsProperty)
            {
                UpdateColumns(ColumnsSettings);
            }
        }

        private void UpdateColumns(ColumnsSettings columnsSettings)
        {
            Columns.Clear();
            var settings = columnsSettings?.Columns;
            // As with a key, the grid is editable only when some column is writable.
            IsReadOnly = settings == null || !settings.Any(c => c.IsWritable);
            if (settings == null)
            {
                return;
            }

            foreach (var setting in settings)
            {
                bool isReadOnly = !setting.IsWritable;
                Columns.Add(new DataGridTextColumn
                {
                    Header = setting.Name ?? GetColumnHeader(setting.Path, isReadOnly),
                    Binding = new Binding(setting.Path) { Mode = isReadOnly ? BindingMode.OneWay : BindingMode.TwoWay },
                    IsReadOnly = isReadOnly,
                });
            }
        }
    }
}
