/*
 * Avalonia user control with no logic of its own; its constructor builds the content from the
 * matching XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public partial class CompetitionBonusItemView : UserControl
    {
        public CompetitionBonusItemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the XAML at runtime and populates this instance with the controls it declares.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
