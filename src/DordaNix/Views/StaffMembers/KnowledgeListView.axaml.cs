/*
 * User control that loads its XAML markup on construction and exposes its data-context-change
 * event through IView.
 */
using Avalonia.Interactivity;

namespace DordaNix.Views.StaffMembers;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

public class KnowledgeListView : UserControl, IView
{
    public KnowledgeListView()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Forwards IView subscriptions to the control's own DataContextChanged event.
    /// </summary>
    event System.EventHandler IView.DataContextChanged
    {
        add => this.DataContextChanged += value;
        remove => this.DataContextChanged -= value;
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
