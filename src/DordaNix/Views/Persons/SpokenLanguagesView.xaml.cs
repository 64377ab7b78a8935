/*
 * Loads its XAML layout and exposes the control's data context changes through the
 * IDataContextHost interface.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Persons;

namespace DordaNix.Views.Persons
{
    public class SpokenLanguagesView : UserControl, IDataContextHost
    {
        public SpokenLanguagesView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Explicit implementation that adds and removes handlers on the control's own
        /// DataContextChanged event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { base.DataContextChanged += value; }
            remove { base.DataContextChanged -= value; }
        }
    }
}
