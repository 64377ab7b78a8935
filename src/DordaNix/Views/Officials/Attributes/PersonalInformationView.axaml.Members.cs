using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Officials.Attributes;

public partial class PersonalInformationView
{
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
