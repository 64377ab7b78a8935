/*
 * Avalonia user control that loads its XAML markup when constructed and exposes its built-in
 * DataContextChanged event through IDataContextChangedSource.
 */
namespace DordaNix.Views.Competitions.PrizeMoney
{
    using System;
    using Avalonia.Controls;
    using Avalonia.Markup.Xaml;

    public class CupStagePrizeMoneyView : UserControl, IDataContextChangedSource
    {
        public CupStagePrizeMoneyView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation forwards handlers to the base event, so interface subscribers
        /// are notified whenever this control's DataContext changes.
        /// </summary>
        event EventHandler IDataContextChangedSource.DataContextChanged
        {
            add => base.DataContextChanged += value;
            remove => base.DataContextChanged -= value;
        }

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
                AvaloniaXamlLoader.Load(this);
        }
    }
}
