/*
 * Settings view that loads its Avalonia XAML when constructed and exposes the control's
 * DataContextChanged event through IBaseView.
 */
using System;
using Avalonia.Controls;

namespace DordaNix.Views.Settings.Ratings
{
    public class PositionRateCalculatorSettingsView : UserControl, IBaseView
    {
        public PositionRateCalculatorSettingsView()
        {
            InitializeComponent();
        }

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
        }

        /// <summary>
        /// Handlers added through IBaseView attach directly to the inherited control event.
        /// </summary>
        event EventHandler IBaseView.DataContextChanged { add => base.DataContextChanged += value; remove => base.DataContextChanged -= value; }
    }
}
