/*
 * Forwards any focus the view receives to its license key text box, which is found by name after
 * the markup loads.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Activation
{
    public class LicenseKeyView : UserControl
    {
        private readonly TextBox licenseKeyTextBox;

        public LicenseKeyView()
        {
            InitializeComponent();
            GotFocus += LicenseKeyView_GotFocus;
            licenseKeyTextBox = this.FindControl<TextBox>("licenseKeyTextBox");
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        private void LicenseKeyView_GotFocus(object sender, GotFocusEventArgs e)
        {
            // The lookup yields null if the markup has no text box by that name.
            if (licenseKeyTextBox != null)
            {
                licenseKeyTextBox.Focus();
            }
        }
    }
}
