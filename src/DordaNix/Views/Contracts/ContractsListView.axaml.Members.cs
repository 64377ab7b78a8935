using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts
{
    public partial class ContractsListView
    {
        private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
