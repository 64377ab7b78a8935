/*
 * An Avalonia user control that loads its XAML markup when constructed and exposes the control's
 * own data-context-changed event through IDataContextChangedNotifier.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Ratings;

public class BaseAttributesSettingsView : UserControl, IDataContextChangedNotifier
{
    public BaseAttributesSettingsView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Passing false skips loading the markup.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    /// <summary>
    /// Adding or removing a handler here passes it straight to the control's own DataContextChanged
    /// event, so no separate handler list is kept.
    /// </summary>
    event EventHandler IDataContextChangedNotifier.DataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
