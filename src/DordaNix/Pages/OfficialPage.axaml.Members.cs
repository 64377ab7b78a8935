using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Pages;

public partial class OfficialPage
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);

    private TabControl tabControl => this.FindControl<TabControl>("tabControl");
}
