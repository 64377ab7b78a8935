using System.Collections.Generic;
using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

/// <summary>
/// The columns of a finance history grid, made by its view model (a header, a binding path and
/// whether it is editable, each a ColumnSetting) rather than stored under a settings key as the
/// settings' ColumnsSettings are; FmrteDataGrid.ColumnsSettings takes them.
/// </summary>
public class ColumnsSettings
{
    public List<ColumnSetting> Columns { get; set; }
}
