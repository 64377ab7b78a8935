using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Facepack;

public partial class FacepackInstallerView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
