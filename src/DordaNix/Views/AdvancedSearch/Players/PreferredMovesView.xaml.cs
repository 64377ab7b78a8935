/*
 * Loads its XAML markup on construction and holds one shared template that builds two-column
 * panels.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.AdvancedSearch.Players
{
    public class PreferredMovesView : UserControl
    {
        /// <summary>
        /// Each use creates a new UniformGrid, so six items form three rows of two.
        /// </summary>
        private static readonly ITemplate<Panel> MovesPanelTemplate =
            new FuncTemplate<Panel>(() => new UniformGrid { Columns = 2 });

        public PreferredMovesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
