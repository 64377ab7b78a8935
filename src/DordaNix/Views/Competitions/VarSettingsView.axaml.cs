/*
 * Avalonia user control that loads its markup on construction and exposes its inherited
 * DataContextChanged event through IDataContextChangedSource.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.Localization;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Microsoft.Extensions.Logging;

namespace DordaNix.Views.Competitions;

public partial class VarSettingsView : UserControl, IDataContextChangedSource
{
    public VarSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Explicit implementation forwards subscriptions to the base event, so interface handlers run
    /// whenever the control's own DataContextChanged fires.
    /// </summary>
    event EventHandler IDataContextChangedSource.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
