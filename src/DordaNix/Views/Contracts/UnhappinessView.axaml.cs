/*
 * Avalonia user control whose constructor loads its XAML markup through InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts;

public class UnhappinessView : UserControl
{
    /// <inheritdoc/>
    public UnhappinessView()
    {
        // This uses the default loadXaml value of true, so construction loads the markup.
        this.InitializeComponent();
    }

    /// <inheritdoc/>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
