using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Norvatec.Framework.Collections;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.FutureTransfers;
using Stored = Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Settings.Columns;

/// <summary>
/// The columns a grid can show: the property paths of the objects its rows hold, as the grids bind
/// them ("Age", "Contract.Club").
/// </summary>
internal class PropertiesReader
{
    /// <summary>
    /// The kind of object each grid of the column settings lists.
    /// </summary>
    private static readonly Dictionary<string, Type> RowTypeByKey = new()
    {
        { Stored.ColumnsSettingsCollection.SearchPlayersKey, typeof(Player) },
        { Stored.ColumnsSettingsCollection.SearchStaffKey, typeof(Staff) },
        { Stored.ColumnsSettingsCollection.SearchClubsKey, typeof(Club) },
        { Stored.ColumnsSettingsCollection.SearchNationsKey, typeof(Nation) },
        { Stored.ColumnsSettingsCollection.SearchCompetitionKey, typeof(League) },
        { Stored.ColumnsSettingsCollection.SearchAgentKey, typeof(Agent) },
        { Stored.ColumnsSettingsCollection.SearchStadiumsKey, typeof(Stadium) },
        { Stored.ColumnsSettingsCollection.TeamPlayersKey, typeof(Player) },
        { Stored.ColumnsSettingsCollection.TeamStaffKey, typeof(Staff) },
        { Stored.ColumnsSettingsCollection.NationStaffKey, typeof(Staff) },
        { Stored.ColumnsSettingsCollection.FrozenWindowPlayersKey, typeof(Player) },
        { Stored.ColumnsSettingsCollection.FrozenWindowStaffKey, typeof(Staff) },
        { Stored.ColumnsSettingsCollection.RetirementsKey, typeof(Retire) },
        { Stored.ColumnsSettingsCollection.FutureTransfersKey, typeof(FutureTransferViewModel) },
    };

    /// <summary>
    /// The selectable paths of the grid's rows and the same as a tree (StringTreeCollection); both empty for a grid the settings do not know.
    /// Each public property is a column; an object that is not a list opens one level into its own
    /// properties instead.
    /// </summary>
    public (IEnumerable<string> Paths, StringTreeCollection StringTreeCollection) GetMemberFieldPathSelectionColumns(string key)
    {
        var paths = new List<string>();
        if (key == null || !RowTypeByKey.TryGetValue(key, out var type))
        {
            return (paths, null);
        }

        // The top nodes are held without a parent, so their paths start at their own names
        // ("Contract.Club", not ".Contract.Club").
        var tree = new StringTreeCollection();
        foreach (var property in ColumnProperties(type))
        {
            if (IsObject(property.PropertyType) && ColumnProperties(property.PropertyType).Any())
            {
                var node = AddTop(tree, property.Name);
                foreach (var inner in ColumnProperties(property.PropertyType))
                {
                    node.AddChild(inner.Name);
                    paths.Add(property.Name + "." + inner.Name);
                }
            }
            else
            {
                AddTop(tree, property.Name);
                paths.Add(property.Name);
            }
        }

        return (paths, tree);
    }

    /// <summary>
    /// The readable public properties a row shows, without those of the memory object behind every
    /// game object (its address and context).
    /// </summary>
    private static IEnumerable<PropertyInfo> ColumnProperties(Type type) =>
        type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.DeclaringType != typeof(BaseObject) && p.DeclaringType != typeof(object))
            .GroupBy(p => p.Name).Select(g => g.First());

    private static bool IsObject(Type type) =>
        type.IsClass && type != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(type);

    private static StringTreeCollection AddTop(StringTreeCollection tree, string name)
    {
        var node = new StringTreeCollection(name);
        tree.Children.AddLast(node);
        return node;
    }
}
