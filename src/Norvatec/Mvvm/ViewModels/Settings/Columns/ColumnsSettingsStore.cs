using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.Settings;
using Stored = Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Settings.Columns;

// The column settings page names the settings Settings.Instance, and their grids' columns
// ColumnsSettingsCollection / ColumnsSettings with each column a ColumnSetting. Inside this
// namespace the name Settings would be the namespace Norvatec.Mvvm.ViewModels.Settings, so these
// stand here, over the stored settings (Config.ColumnsSettingsCollection, one path a column) that
// the grids read.

/// <summary>
/// The shared settings (Config) as the column settings page reads and saves them.
/// </summary>
internal class Settings
{
    public static Settings Instance { get; } = new Settings();

    public ColumnsSettingsCollection ColumnsSettings => new ColumnsSettingsCollection(Config.Instance.ColumnsSettingsCollection);

    public void Save() => Config.Instance.Save();
}

/// <summary>
/// The grids' stored columns by key, and the grids the page offers for each kind of page.
/// </summary>
internal class ColumnsSettingsCollection
{
    public static readonly Dictionary<ColumnBasePageType, string[]> ColumnKeyByPageType = new()
    {
        {
            ColumnBasePageType.Search, new[]
            {
                Stored.ColumnsSettingsCollection.SearchPlayersKey, Stored.ColumnsSettingsCollection.SearchStaffKey,
                Stored.ColumnsSettingsCollection.SearchClubsKey, Stored.ColumnsSettingsCollection.SearchNationsKey,
                Stored.ColumnsSettingsCollection.SearchCompetitionKey, Stored.ColumnsSettingsCollection.SearchAgentKey,
                Stored.ColumnsSettingsCollection.SearchStadiumsKey
            }
        },
        {
            ColumnBasePageType.Clubs_Nations, new[]
            {
                Stored.ColumnsSettingsCollection.TeamPlayersKey, Stored.ColumnsSettingsCollection.TeamStaffKey,
                Stored.ColumnsSettingsCollection.NationStaffKey
            }
        },
        { ColumnBasePageType.Freezer, new[] { Stored.ColumnsSettingsCollection.FrozenWindowPlayersKey, Stored.ColumnsSettingsCollection.FrozenWindowStaffKey } },
        { ColumnBasePageType.Retirements, new[] { Stored.ColumnsSettingsCollection.RetirementsKey } },
        { ColumnBasePageType.FutureTransfers, new[] { Stored.ColumnsSettingsCollection.FutureTransfersKey } },
    };

    private readonly Stored.ColumnsSettingsCollection stored;

    public ColumnsSettingsCollection(Stored.ColumnsSettingsCollection stored)
    {
        this.stored = stored;
    }

    /// <summary>
    /// A grid's columns; settings that hold none for it get the built-in ones first, as loading
    /// the settings does.
    /// </summary>
    public ColumnsSettings this[string key]
    {
        get
        {
            if (stored[key] == null)
            {
                stored.SetDefaultValuesIfEmptyOrInvalid();
            }

            return new ColumnsSettings(stored[key]);
        }
    }

    /// <summary>
    /// Every grid back to its built-in columns.
    /// </summary>
    public void SetDefaultValues()
    {
        stored.Items.Clear();
        stored.SetDefaultValuesIfEmptyOrInvalid();
    }

    /// <summary>
    /// One grid back to its built-in columns.
    /// </summary>
    public void SetDefaultValues(string key)
    {
        stored.Items.RemoveAll(i => i.SettingsKey == key);
        stored.SetDefaultValuesIfEmptyOrInvalid();
    }
}

/// <summary>
/// One grid's columns, each stored path as a ColumnSetting; set, they are stored as their paths in
/// order.
/// </summary>
internal class ColumnsSettings
{
    private readonly Stored.ColumnsSettings stored;

    public ColumnsSettings(Stored.ColumnsSettings stored)
    {
        this.stored = stored;
    }

    public List<ColumnSetting> Columns
    {
        get => (stored.Columns ?? new List<string>()).Select(path => new ColumnSetting(path)).ToList();
        set => stored.Columns = value.Select(c => c.Path).ToList();
    }
}
