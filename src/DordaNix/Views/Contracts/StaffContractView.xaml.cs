/*
 * Constructs itself from XAML and routes DataContextChanged handlers registered through the host
 * interface onto the control's own event.
 */
using Norvatec.Mvvm.ViewModels.Contracts;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Contracts
{
    public class StaffContractView : UserControl, IDataContextHost
    {
        public StaffContractView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This must run before any lookup of named children, which exist only after Load.
        /// </summary>
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event System.EventHandler IDataContextHost.DataContextChanged
        {
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
