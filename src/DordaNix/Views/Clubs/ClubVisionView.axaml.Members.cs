using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs
{
    public partial class ClubVisionView
    {
        /// <summary>Null when the loaded markup has no control named "dataGrid".</summary>
        private DataGrid dataGrid;

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
            dataGrid = this.FindControl<DataGrid>("dataGrid");
        }
    }
}
