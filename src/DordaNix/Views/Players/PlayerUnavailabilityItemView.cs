/*
 * User control with no logic of its own; the constructor only loads its matching XAML markup.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Controls;

namespace DordaNix.Views.Players
{
    public class PlayerUnavailabilityItemView : UserControl
    {
        public PlayerUnavailabilityItemView() => this.InitializeComponent();
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
