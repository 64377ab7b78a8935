using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.SamplesPages.ViewModels;

namespace DordaNix.SamplesPages
{
    /// <summary>
    /// A <see cref="UserControl"/> that shows the match preparation interface.
    /// </summary>
    public class MatchPreparationPage : UserControl
    {
        public MatchPreparationPage()
        {
            InitializeComponent();
            // The sample tactic view model starts with every setting at 0.
            DataContext = new MatchPreparationSampleViewModel();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
