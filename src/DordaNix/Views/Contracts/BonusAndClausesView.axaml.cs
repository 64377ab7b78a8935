/*
 * Avalonia user control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Contracts;

public partial class BonusAndClausesView : UserControl
{
    public BonusAndClausesView()
    {
        InitializeComponent();
    }
}
