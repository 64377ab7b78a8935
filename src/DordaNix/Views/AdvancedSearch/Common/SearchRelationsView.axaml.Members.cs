using Avalonia.Markup.Xaml;

namespace DordaNix.Views.AdvancedSearch.Common;

public partial class SearchRelationsView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
