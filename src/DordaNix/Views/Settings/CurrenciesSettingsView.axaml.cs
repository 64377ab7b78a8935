/*
 * Avalonia user control that makes IDataContextNotifier's DataContextChanged event pass each
 * subscription straight to the control's own DataContextChanged event.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Settings;

public partial class CurrenciesSettingsView : UserControl, IDataContextNotifier
{
    public CurrenciesSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Explicit implementation, so only code holding the control as IDataContextNotifier subscribes
    /// through this forwarding.
    /// </summary>
    event EventHandler IDataContextNotifier.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
