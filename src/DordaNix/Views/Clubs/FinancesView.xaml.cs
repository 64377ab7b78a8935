/*
 * Loads the finances markup on construction and exposes the control's DataContextChanged through
 * the host interface.
 */
using Norvatec.Mvvm.ViewModels.Clubs;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Clubs
{
    public class FinancesView : UserControl, IDataContextHost
    {
        public FinancesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Handlers attach directly to the control's own event, and no separate list is kept.
        /// </summary>
        event System.EventHandler IDataContextHost.DataContextChanged
        {
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
