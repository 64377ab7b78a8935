/*
 * Builds itself from XAML on construction and exposes DataContextChanged under the host interface.
 */
using Norvatec.Mvvm.ViewModels.Clubs;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Styling;

namespace DordaNix.Views.Clubs
{
    public class OwnershipView : UserControl, IDataContextHost
    {
        public OwnershipView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// The implementation is explicit, so this accessor pair is reached only through an
        /// interface reference.
        /// </summary>
        event System.EventHandler IDataContextHost.DataContextChanged
        {
            add => DataContextChanged += value;
            remove => DataContextChanged -= value;
        }
    }
}
