/*
 * Activation view that moves keyboard focus onto its content control when that control's Content
 * property changes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Activation
{
    public partial class ActivationView : UserControl
    {
        private readonly ContentControl contentControl;

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void ContentControl_PropertyChanged(object sender, AvaloniaPropertyChangedEventArgs e)
        {
            // Reacts only to Content changes; any other property change reported to this handler
            // is ignored.
            if (e.Property == ContentControl.ContentProperty)
            {
                contentControl.Focus();
            }
        }
    }
}
