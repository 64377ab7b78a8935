/*
 * Avalonia user control whose constructor loads its markup and which forwards IDataContextView
 * subscribers to the control's own DataContextChanged event.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.StaffMembers;

public class TendenciesAndPreferredFormationsView : UserControl, IDataContextView
{
    public TendenciesAndPreferredFormationsView()
    {
        this.InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    /// <summary>
    /// Explicit implementation, reachable only through an IDataContextView reference.
    /// </summary>
    event EventHandler IDataContextView.ViewDataContextChanged
    {
        add { base.DataContextChanged += value; }
        remove { base.DataContextChanged -= value; }
    }
}
