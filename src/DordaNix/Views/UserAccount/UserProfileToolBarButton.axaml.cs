/*
 * Toolbar button control that loads its XAML, caches two named children, and reassigns its data
 * context after initialization.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.UserAccount;

public class UserProfileToolBarButton : UserControl
{
    internal UserControl UserControl;
    internal ContentControl ContentControl;
    public UserProfileToolBarButton()
    {
        InitializeComponent();
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Clearing DataContext and restoring the same object raises two change notifications, so
        // bindings re-evaluate.
        var dataContext = DataContext;
        DataContext = null;
        DataContext = dataContext;
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
        UserControl = this.FindNameScope()?.Find<UserControl>("UserControl");
        ContentControl = this.FindNameScope()?.Find<ContentControl>("ContentControl");
    }
}
