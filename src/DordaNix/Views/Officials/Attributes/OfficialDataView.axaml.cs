/*
 * Avalonia user control defined by its paired XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Officials.Attributes;

public partial class OfficialDataView : UserControl
{
    public OfficialDataView()
    {
        // Without this call the markup is never loaded.
        this.InitializeComponent();
    }
}
