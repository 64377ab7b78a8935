/*
 * Code-behind for an Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using DordaNix.Converters;
using DordaNix.Localization;

namespace DordaNix.Views.Officials.Attributes;

public partial class PersonalInformationView : UserControl
{
    public PersonalInformationView()
    {
        // Loads the XAML layout; named child controls exist only after this call returns.
        InitializeComponent();
    }
}
