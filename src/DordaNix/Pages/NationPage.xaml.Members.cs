using Avalonia.Controls;

namespace DordaNix.Pages
{
    public partial class NationPage
    {
        public NationPage()
        {
            InitializeComponent();
            // Null if the loaded XAML has no control of that name; the handler then skips tab
            // setup.
            tabControl = this.FindControl<TabControl>("tabControl");
            this.DataContextChanged += NationPage_DataContextChanged;
        }
    }
}
