/*
 * Holds the hex colour string a colour picker dialog starts from, plus OK and Cancel commands for
 * the dialog buttons.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Common
{
    internal class ColorPickerViewModel : ViewModel
    {
        private string colorHex;

        /// <summary>
        /// The picker starts from the given hex colour.
        /// </summary>
        public ColorPickerViewModel(string colorHex)
        {
            this.colorHex = colorHex;
        }

        public string ColorHex
        {
            get { return colorHex; }
        }

        /// <summary>
        /// Both commands have public setters and are not assigned in this class, so they stay null
        /// until the code that shows the picker sets them.
        /// </summary>
        public ICommand OkCommand { get; set; }
        public ICommand CancelCommand { get; set; }
    }
}
