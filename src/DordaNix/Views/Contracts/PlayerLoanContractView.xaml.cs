/*
 * Loads its markup on construction and lets callers using the host interface subscribe to the
 * control's DataContextChanged event.
 */
using Norvatec.Mvvm.ViewModels.Contracts;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Contracts
{
    public class PlayerLoanContractView : UserControl, IDataContextHost
    {
        public PlayerLoanContractView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Both accessors delegate to the inherited event, and no state is added.
        /// </summary>
        event System.EventHandler IDataContextHost.DataContextChanged
        {
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
