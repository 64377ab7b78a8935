/*
 * Code-behind for a user control that loads its XAML markup on construction, with the
 * platform-compatibility warning suppressed until the restore below.
 */
#pragma warning disable CA1416

using Avalonia.Markup.Xaml;
using Avalonia;
using Avalonia.Controls;
using Avalonia.VisualTree;
using AsyncAwaitBestPractices.MVVM;
using SixLabors.ImageSharp;
using DordaNix.Controls;
using Avalonia.Layout;

namespace DordaNix.Views.Competitions
{
    public class FixtureDetailsView : UserControl, IDataContextNotifier
    {

        public FixtureDetailsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing false skips loading, leaving the control without its XAML-defined content.
        /// </summary>
        public void InitializeComponent(bool loadXaml = true)
        {
#pragma warning restore CA1416 // Validate platform compatibility
            if (loadXaml)
            {
                AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
