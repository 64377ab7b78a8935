using Avalonia.Controls;

namespace DordaNix.Pages
{
    public abstract partial class BaseTabbedPage<T>
    {
        /// <summary>
        /// Loads the page's markup, looks up its tab control by name (null when the markup has no
        /// control of that name, and the tabs are then not handed to the view model) and waits for
        /// the first DataContext.
        /// </summary>
        protected BaseTabbedPage(string tabControlName)
        {
            InitializeComponent();
            tabControl = this.FindControl<TabControl>(tabControlName);
            DataContextChanged += OnDataContextChanged;
        }
    }
}
