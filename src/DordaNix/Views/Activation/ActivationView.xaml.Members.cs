using Avalonia.Controls;

namespace DordaNix.Views.Activation
{
    public partial class ActivationView
    {
        /// <summary>
        /// Loads the markup, then takes the step host by its name and refocuses it whenever it
        /// shows another step.
        /// </summary>
        public ActivationView()
        {
            InitializeComponent();
            contentControl = this.FindControl<ContentControl>("contentControl");
            contentControl.PropertyChanged += ContentControl_PropertyChanged;
        }
    }
}
