/*
 * Loads the control's XAML markup, then finds the element named dataGrid in its name scope and
 * stores it in an internal field.
 */
using DordaNix.Localization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using DordaNix.Views.Common;
using Avalonia.Styling;
using Avalonia.Threading;

namespace DordaNix.Views.Persons;

public class CareerPlansView : UserControl, IView
{
    internal DataGrid dataGrid;

    public CareerPlansView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// With loadXaml false the markup is skipped; if no name scope exists, the null-conditional
    /// lookup leaves dataGrid null.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        dataGrid = this.FindNameScope()?.Find<DataGrid>("dataGrid");
    }
}
