/*
 * Avalonia user control that exposes its inherited DataContextChanged event through
 * IDataContextChangedNotifier.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Competitions.PrizeMoney;

public partial class GroupStagePrizeMoneyView : UserControl, IDataContextChangedNotifier
{
    public GroupStagePrizeMoneyView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Explicit implementation avoids hiding the inherited event; add and remove pass handlers to
    /// the base event, so there is no separate handler list.
    /// </summary>
    event EventHandler IDataContextChangedNotifier.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
