/*
 * Settings user control that loads its XAML markup when constructed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings;

public class GeneralSettingsView : UserControl, IView
{
    public GeneralSettingsView()
    {
        InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (!loadXaml)
        {
            return;
        }
        AvaloniaXamlLoader.Load(this);
    }
}
