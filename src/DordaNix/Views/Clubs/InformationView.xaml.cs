/*
 * Loads its markup when constructed and forwards DataContextChanged subscriptions made through the
 * host interface to the control's event.
 */
using Norvatec.Mvvm.ViewModels.Clubs;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Clubs
{
    public class InformationView : UserControl, IDataContextHost
    {
        public InformationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load builds the control tree from the paired XAML.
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
