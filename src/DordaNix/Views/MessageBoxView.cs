/*
 * Code-behind for a message box control that only loads its XAML layout when it is constructed.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views
{
    public class MessageBoxView : UserControl
    {
        public MessageBoxView()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
