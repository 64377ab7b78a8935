/*
 * Loads the view's markup when asked, then looks up the grid named "dataGrid" and keeps it in the
 * field the rest of the view uses.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Avalonia.Styling;
using DordaNix.Controls;
using Avalonia.Data;

namespace DordaNix.Views.Teams
{
    public partial class TeamsPlayersView : UserControl, IContentView
    {
        internal FmrteDataGrid dataGrid;

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }

            dataGrid = this.FindControl<FmrteDataGrid>("dataGrid");
        }
    }
}
