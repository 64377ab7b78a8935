/*
 * Avalonia user control that loads its XAML when constructed and exposes the inherited
 * DataContextChanged event through IDataContextChangedSource.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Settings
{
    public class WonderkidGeneratorProbabilityItemView : UserControl, IDataContextChangedSource
    {
        public WonderkidGeneratorProbabilityItemView()
        {
            InitializeComponent();
        }

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// The explicit implementation forwards each add and remove to the base event, so interface
        /// subscribers attach to the control's own event.
        /// </summary>
        event EventHandler IDataContextChangedSource.DataContextChanged
        {
            add
            {
                base.DataContextChanged += value;
            }
            remove
            {
                base.DataContextChanged -= value;
            }
        }
    }
}
