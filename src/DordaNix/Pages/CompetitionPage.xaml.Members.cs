using Avalonia.Controls;

namespace DordaNix.Pages
{
    public partial class CompetitionPage
    {
        public CompetitionPage()
        {
            InitializeComponent();
            // Null if the loaded XAML has no control of that name; the handler then skips tab
            // setup.
            tabControl = this.FindControl<TabControl>("tabControl");
            this.DataContextChanged += Page_DataContextChanged;
        }
    }
}
