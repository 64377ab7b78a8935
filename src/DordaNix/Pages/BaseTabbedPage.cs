/*
 * Base for pages whose view model of type T gets its tab list from the page's TabControl.
 * OnDataContextChanged detaches itself first and then passes the control's items to SetTabs, but
 * only when tabControl is set and DataContext is a T.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.Pages
{
    public abstract partial class BaseTabbedPage<T> : UserControl, IDataContextHost where T : TabbedViewModel
    {
        /// <summary>
        /// Readonly, so only a constructor can assign it; while it is null the handler skips
        /// SetTabs.
        /// </summary>
        protected readonly TabControl tabControl;

        protected abstract void InitializeComponent();

        private void OnDataContextChanged(object sender, System.EventArgs e)
        {
            DataContextChanged -= OnDataContextChanged;
            if (tabControl != null)
            {
                if (DataContext is T viewModel)
                {
                    viewModel.SetTabs(tabControl.Items.Cast<object>());
                }
            }
        }

        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
