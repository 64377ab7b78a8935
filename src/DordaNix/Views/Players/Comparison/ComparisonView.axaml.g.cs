namespace DordaNix.Views.Players.Comparison
{
    using System;
    using Avalonia.Controls;

    /// <summary>
    /// ComparisonView
    /// </summary>
    public partial class ComparisonView :
        global::Avalonia.Controls.UserControl,
        IDataContextAware
    {
        public ComparisonView()
        {
            InitializeComponent();
        }

        event EventHandler IDataContextAware.DataContextChanged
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
