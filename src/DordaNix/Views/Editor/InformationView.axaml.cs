/*
 * User control in the editor views whose constructor only loads the matching XAML layout.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Editor
{
    public class InformationView : UserControl
    {
        public InformationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
