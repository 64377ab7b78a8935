/*
 * User control with no logic in code: its constructor loads the layout from the paired XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.Persons
{
    public class PersonalityAttributesView : UserControl
    {
        public PersonalityAttributesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
