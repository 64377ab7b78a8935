/*
 * Loads its markup on construction, and subscribers holding it as the host interface receive the
 * control's DataContextChanged notifications.
 */
using Norvatec.Mvvm.ViewModels.Competitions;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Competitions
{
    public class InformationView : UserControl, IDataContextHost
    {
        public InformationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load populates this instance from its XAML counterpart.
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
