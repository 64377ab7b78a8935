/*
 * Loads its XAML layout and holds a panel template that arranges items in a two-column grid.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.MassEdit.Players
{
    public class PreferredMovesView : UserControl
    {
        /// <summary>
        /// Each use builds a new UniformGrid, which fills rows of two equal cells; five items give
        /// three rows.
        /// </summary>
        private static readonly FuncTemplate<Panel> PreferredMovesPanelTemplate =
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
