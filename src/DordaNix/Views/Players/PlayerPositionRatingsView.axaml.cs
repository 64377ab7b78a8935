/*
 * Code-behind for a user control that loads its XAML markup when it is constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Players
{
    public class PlayerPositionRatingsView : UserControl, IView
    {
        public PlayerPositionRatingsView()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Passing false skips loading the markup.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true) 
        {
            if (loadXaml) {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
