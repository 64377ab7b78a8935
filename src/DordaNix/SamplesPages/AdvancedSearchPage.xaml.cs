/*
 * Sample page that loads its XAML markup, then sets a new AdvancedSearchSampleViewModel as its
 * data context.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.SamplesPages.ViewModels;

namespace DordaNix.SamplesPages
{
    public class AdvancedSearchPage : UserControl
    {
        public AdvancedSearchPage()
        {
            InitializeComponent();
            DataContext = new AdvancedSearchSampleViewModel();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
