using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Competitions;

/// <summary>
/// The fixtures of a stage (or of its selected group, match or round) as the stage views list
/// them: the stage view model's Fixtures, with SelectedFixture shown below the grid.
/// </summary>
public class FixturesDataGridView : UserControl, IDataContextView
{
    public FixturesDataGridView()
    {
        AvaloniaXamlLoader.Load(this);
    }

    event EventHandler IDataContextView.DataContextChanged
    {
        add => DataContextChanged += value;
        remove => DataContextChanged -= value;
    }
}
