/*
 * The code-behind just loads the XAML and passes DataContextChanged subscriptions made through the
 * host interface to the control's event.
 */
using Norvatec.Mvvm.ViewModels.Competitions;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Competitions
{
    public class PrizeMoneyView : UserControl, IDataContextHost
    {
        public PrizeMoneyView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        event System.EventHandler IDataContextHost.DataContextChanged
        {
            // Adding here subscribes to the inherited event, so removal must use the same
            // delegate.
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
