/*
 * Avalonia user control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;

namespace DordaNix.Views.Facepack;

public partial class FacepackInstallerView : UserControl, IDataContextView
{
    public FacepackInstallerView()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
