/*
 * Code-behind for a user control whose constructor loads its matching XAML markup into itself.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings.Freezer;

public partial class FreezerSettingsView : UserControl
{
    public FreezerSettingsView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
