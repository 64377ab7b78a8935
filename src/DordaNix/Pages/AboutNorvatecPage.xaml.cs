/*
 * Hosts the about view: it loads its XAML, then sets a new AboutNorvatecPageViewModel as
 * DataContext, built with the flag for showing third parties; the parameterless constructor passes
 * true.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Editor;

namespace DordaNix.Pages
{
    public class AboutNorvatecPage : UserControl, IDataContextHost
    {
        public AboutNorvatecPage() : this(true)
        {
        }

        public AboutNorvatecPage(bool showThirdParties)
        {
            InitializeComponent();
            DataContext = new AboutNorvatecPageViewModel(showThirdParties);
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Forwards IDataContextHost subscriptions to the control's own DataContextChanged, so host
        /// listeners see the same changes.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
