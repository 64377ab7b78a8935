/*
 * Passes the items of the page's tabControl to an OfficialPageViewModel once, when the DataContext
 * first changes.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using DordaNix.Localization;
using Norvatec.Mvvm.ViewModels.Officials;
using DordaNix.Controls;

namespace DordaNix.Pages;

public partial class OfficialPage : UserControl
{
    public OfficialPage()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
    }

    void OnDataContextChanged(object sender, System.EventArgs e)
    {
        // Unsubscribing first means SetTabs is never retried, even if the first DataContext was
        // not an OfficialPageViewModel.
        DataContextChanged -= OnDataContextChanged;
        if (tabControl != null && DataContext is OfficialPageViewModel vm)
            vm.SetTabs(tabControl.Items.Cast<object>());
    }
}
