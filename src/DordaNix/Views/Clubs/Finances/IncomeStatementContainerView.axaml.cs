/*
 * Avalonia user control that loads its markup on construction and exposes its own
 * DataContextChanged event through the IDataContextAware interface.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs.Finances;

public class IncomeStatementContainerView : UserControl, IDataContextAware
{
    public IncomeStatementContainerView()
    {
        InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);
    }

    /// <summary>
    /// Handlers added or removed via the interface go straight to the base control's event.
    /// </summary>
    event EventHandler IDataContextAware.DataContextChanged
    {
        add => base.DataContextChanged += value;
        remove => base.DataContextChanged -= value;
    }
}
