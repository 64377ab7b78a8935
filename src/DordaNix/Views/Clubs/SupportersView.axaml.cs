/*
 * Avalonia control that loads its XAML when constructed and exposes the base DataContextChanged
 * event through IDataContextChangedSource.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Clubs
{
    public class SupportersView : UserControl, IDataContextChangedSource
    {
        public SupportersView()
        {
            InitializeComponent();
        }

        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }

        /// <summary>
        /// Explicit implementation: handlers added or removed through the interface go straight
        /// onto the base event, so both share one handler list.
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
