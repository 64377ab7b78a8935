using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Controls.Primitives;
using Avalonia.Animation;
using Avalonia.Media;

namespace DordaNix.Views.StaffMembers.Attributes;

/// <summary>
/// Code-behind for the staff member personal information view.
/// </summary>
public class PersonalInformationView : UserControl
{
    /// <summary>
    /// Represents the default constructor.
    /// </summary>
    public PersonalInformationView()
    {
        // Loads the paired XAML so the grid, its bindings and the freeze toggle exist; without
        // this call the control has no content.
        InitializeComponent();
    }

    /// <summary>
    /// Loads the XAML IL DOM and initializes all the existing components.
    /// </summary>
    /// <param name="loadXaml">Indicates whether the existing components are able to load.</param>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
