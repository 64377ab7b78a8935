/*
 * Backs a popup message box: a title, a message, button labels, an optional checkbox with its text
 * and state, and flags that show or hide the cancel button and the checkbox. The view passes its
 * PopupWindow as the command parameter, and the OK and Cancel commands close that window with a
 * result of true or false. Title and button labels fall back to localized text when they are left
 * blank.
 */
using System.Windows.Input;
using DordaNix.Controls;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels
{
    internal class MessageBoxViewModel : ViewModel
    {
        private string message;
        private string title;
        private string okText;
        private string cancelText;
        private string checkboxText;

        private bool isChecked;
        private bool showCancelButton;
        private bool showCheckBox;

        public MessageBoxViewModel()
        {
            // The cancel button starts visible and stays so unless a caller turns it off.
            ShowCancelButton = true;

            // The parameter is expected to be the hosting PopupWindow; any other object becomes
            // null through the "as" cast, and Close then does nothing.
            OkCommand = new RelayCommand(obj =>
            {
                Close(obj as PopupWindow, true);
            }, true);

            CancelCommand = new RelayCommand(obj =>
            {
                Close(obj as PopupWindow, false);
            }, true);
        }

        #region Commands

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        #endregion

        #region Properties

        public string Title
        {
            get
            {
                // A null, empty or whitespace title is replaced by the localized warning caption
                // and cached in the field. The replacement writes the field directly, so it raises
                // no change notification.
                if (string.IsNullOrWhiteSpace(title))
                {
                    title = LanguageText.GetText("/MainWindow/Filter/Messages/Warning/@Name");
                }

                return title;
            }
            set { this.RaiseAndSetIfChanged(ref title, value); }
        }

        public string Message
        {
            get { return message; }
            set { this.RaiseAndSetIfChanged(ref message, value); }
        }

        public string OkText
        {
            get
            {
                // Same lazy fallback as Title: a blank label is replaced once by the localized OK
                // text.
                if (string.IsNullOrWhiteSpace(okText))
                {
                    okText = LanguageText.GetText("/MainWindow/Common/Ok/@Name");
                }

                return okText;
            }
            set { this.RaiseAndSetIfChanged(ref okText, value); }
        }

        public string CancelText
        {
            get
            {
                // A blank label is replaced by the localized Cancel text and cached.
                if (string.IsNullOrWhiteSpace(cancelText))
                {
                    cancelText = LanguageText.GetText("/MainWindow/Common/Cancel/@Name");
                }

                return cancelText;
            }
            set { this.RaiseAndSetIfChanged(ref cancelText, value); }
        }

        public string CheckBoxText 
        { 
            get { return checkboxText; } 
            set { this.RaiseAndSetIfChanged(ref checkboxText, value); } 
        }

        public bool IsChecked 
        { 
            get { return isChecked; } 
            set { this.RaiseAndSetIfChanged(ref isChecked, value); } 
        }

        public bool ShowCancelButton 
        { 
            get { return showCancelButton; } 
            set { this.RaiseAndSetIfChanged(ref showCancelButton, value); } 
        }

        public bool ShowCheckBox 
        { 
            get { return showCheckBox; } 
            set { this.RaiseAndSetIfChanged(ref showCheckBox, value); } 
        }

        #endregion

        /// <summary>
        /// Passes the dialog result to the popup as it closes. A null window, such as when the
        /// command was bound without a parameter, is ignored.
        /// </summary>
        private void Close(PopupWindow window, bool result)
        {
            if (window != null)
            {
                window.Close(result);
            }
        }
    }
}
