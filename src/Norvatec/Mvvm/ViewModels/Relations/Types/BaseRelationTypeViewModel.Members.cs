using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Logging;

namespace Norvatec.Mvvm.ViewModels.Relations.Types;

/// <summary>
/// The members the relation kind editors call on their base: the relation they edit, the change
/// tracking switch that Save turns off to rewrite every value, the log, the texts, the dialogs and
/// the choice lists of an enum.
/// </summary>
internal abstract partial class BaseRelationTypeViewModel {
    /// <summary>When false, ExecuteIfChangedInViewModel runs every action, edited or not.</summary>
    protected bool trackChangedProperties;

    /// <summary>The relation that is loaded, edited and saved.</summary>
    protected Relation Relation => relation;

    protected static IFmrteLogger Log => FrameworkLog.GeneralLogger;

    protected static LanguageText lang => LanguageText.Instance;

    protected static IDialogService envroMain => CacheHolder.DialogService;

    /// <summary>
    /// With tracking on, runs the action only when the property was edited; with it off, always.
    /// </summary>
    internal new void ExecuteIfChangedInViewModel(string propertyName, Action action) {
        if(trackChangedProperties) base.ExecuteIfChangedInViewModel(propertyName, action);
        else action();
    }

    /// <summary>
    /// Every named value of the enum, followed by each given value that has no name (a stored
    /// value outside the enum stays listed, so it can be shown and kept).
    /// </summary>
    protected static IEnumerable<T> CreateAsCollection<T>(params T[] values) where T : struct, Enum {
        var all = Enum.GetValues<T>().ToList();
        foreach(var value in values)
            if(!all.Contains(value)) all.Add(value);
        return all;
    }
}
