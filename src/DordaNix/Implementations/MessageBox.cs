/*----------- Definizione dei namespace -------------*/
using System;
using System.Threading.Tasks;
using Avalonia;
using Norvatec.Framework;
using Norvatec.Mvvm.ViewModels;
using DordaNix.Controls;
using DordaNix.Views;
/*---------- Fine definizione dei namespace ---------*/

namespace DordaNix.Implementations
{
    /// <summary> Classe che raccoglie i vari tipi di finestre di messaggio utilizzabili </summary>
    internal class MessageBox: IDialogService2
    {
        /// <summary> Permette di mostrare una messageBox </summary>
        /// <param name="title"> Titolo della MessageBox </param>
        /// <param name="message"> Testo della MessageBox </param>
        /// <param name="checkBoxText"> Testo della checkBox, se c'è. Altrimenti, null </param>
        /// <param name="buttonsType"> Enumeratore del tipo di MessageBox </param>
        public void Show(string title, string message, string checkBoxText, DialogButtons buttonsType)
        {
            // This returns without waiting for the dialog to close. The caller gets no result
            // back, and exceptions are logged inside ShowMessageBox.
            ShowMessageBox(title, message, checkBoxText, buttonsType);
        }

        /// <summary> Permette di mostrare una messageBox </summary>
        /// <param name="title"> Titolo della MessageBox </param>
        /// <param name="message"> Testo della MessageBox </param>
        /// <param name="checkBoxText"> Testo della checkBox, se c'è. Altrimenti, null </param>
        /// <param name="okButtonText"> Testo alternativo per il bottone "Ok" </param>
        /// <param name="cancelButtonText"> Testo alternativo per il bottone "Cancella" </param>
        /// <param name="buttonsType"> Enumeratore del tipo di MessageBox </param>
        /// <param name="onClose"> Azione da eseguire alla chiusura della MessageBox </param>
        public void ShowDialog(string title, string message, string checkBoxText, string okButtonText, string cancelButtonText, DialogButtons buttonsType, Action<DialogOptions> onClose)
        {
            // The user's choice reaches the caller only through onClose, which runs after the
            // window closes. This method itself returns immediately.
            ShowMessageBox(title, message, checkBoxText, buttonsType, okButtonText, cancelButtonText, onClose);
        }

        /// <summary> Permette di ottenere una stringa risorsa a "Custom" </summary>
        /// <param name="text"> Testo </param>
        /// <returns> Stringa risorsa a "Custom" </returns>
        private string GetCustomButtonString(string text)
        {
            // The text is used both as the resource key segment and as the fallback. For example,
            // "Retry" looks up "/MainWindow/Common/Retry/@Name" and shows "Retry" if no
            // translation exists.
            return LanguageText.GetTextOrFallback("/MainWindow/Common/" + text + "/@Name", text);
        }
        
        /// <summary> Permette di ottenere una stringa risorsa "Ok" </summary>
        /// <returns> Stringa risorsa "Ok" </returns>
        private string GetOkButtonString()
        {
            return LanguageText.GetTextOrFallback("/MainWindow/Common/Ok/@Name", "Ok");
        }

        /// <summary> Permette di ottenere una stringa risorsa "Cancella"</summary>
        /// <returns> Stringa risorsa "Cancella"</returns>
        private string GetCancelButtonString()
        {
            return LanguageText.GetTextOrFallback("/MainWindow/Common/Cancel/@Name", "Cancel");
        }

        /// <summary> Permette di ottenere una stringa risorsa "Si"</summary>
        /// <returns> Stringa risorsa "Si"</returns>
        private string GetYesButtonString()
        {
            return LanguageText.GetTextOrFallback("/MainWindow/Common/Yes/@Name", "Yes");
        }

        /// <summary> Permette di ottenere una stringa risorsa "No"</summary>
        /// <returns> Stringa risorsa "No"</returns>
        private string GetNoButtonString()
        {
            return LanguageText.GetTextOrFallback("/MainWindow/Common/No/@Name", "No");
        }

        /// <summary> Imposta i bottoni in base alla tipologia </summary>
        /// <param name="viewModel"> ViewModel su cui applicare le modifiche </param>
        /// <param name="buttonsType"> Tipologia di bottone </param>
        /// <param name="okButtonText"> Testo alternativo per il bottone "Ok" </param>
        /// <param name="cancelButtonText"> Testo alternativo per il bottone "Cancella" </param>
        private void SetButtons(MessageBoxViewModel viewModel, DialogButtons buttonsType, string okButtonText = "", string cancelButtonText = "")
        {
            // Buttons types without a case leave OkText and CancelText as ShowMessageBox set them,
            // which is the raw custom text or "".
            switch (buttonsType)
            {
                case DialogButtons.Ok:
                    viewModel.OkText = GetOkButtonString();
                    // Single-button types hide Cancel. Two-button types leave ShowCancelButton at
                    // the view model's own value.
                    viewModel.ShowCancelButton = false;
                    break;
                case DialogButtons.OkCancel:
                    viewModel.OkText = GetOkButtonString();
                    viewModel.CancelText = GetCancelButtonString();
                    break;
                case DialogButtons.YesNo:
                    viewModel.OkText = GetYesButtonString();
                    viewModel.CancelText = GetNoButtonString();
                    break;
                case DialogButtons.Yes:
                    viewModel.OkText = GetYesButtonString();
                    viewModel.ShowCancelButton = false;
                    break;
            }

            // This runs after the switch so that a custom caption overrides the default for the
            // buttons type. The custom caption is localized too.
            if(!string.IsNullOrEmpty(okButtonText))
                viewModel.OkText = GetCustomButtonString(okButtonText);

            if (!string.IsNullOrEmpty(cancelButtonText))
                viewModel.CancelText = GetCustomButtonString(cancelButtonText);

        }

        /// <summary> Permette di mostrare una finestra MessageBox </summary>
        /// <param name="title"> Titolo della MessageBox </param>
        /// <param name="message"> Testo della MessageBox </param>
        /// <param name="checkBoxText"> Testo della checkBox, se c'è. Altrimenti, null </param>
        /// <param name="okButtonText"> Testo alternativo per il bottone "Ok" </param>
        /// <param name="cancelButtonText"> Testo alternativo per il bottone "Cancella" </param>
        /// <param name="buttonsType"> Enumeratore del tipo di MessageBox </param>
        /// <param name="onClose"> Azione da eseguire alla chiusura della MessageBox </param>
        public async Task ShowMessageBox(string title, string message, string checkBoxText, DialogButtons buttonsType, string okButtonText = "", string cancelButtonText = "", Action<DialogOptions> onClose = null)
        {
            // A message box is a window, made on the UI thread: a call from another thread (a
            // worker's update check or install) is handed over there.
            if (!Avalonia.Threading.Dispatcher.UIThread.CheckAccess())
            {
                await Avalonia.Threading.Dispatcher.UIThread.InvokeAsync(() => ShowMessageBox(title, message, checkBoxText, buttonsType, okButtonText, cancelButtonText, onClose));
                return;
            }

            // Any exception here, including one thrown by onClose, is logged and swallowed. If the
            // failure happens before the dialog closes, onClose is never called.
            try
            {
                var messageBoxResult = new DialogOptions();

                PopupWindow window = new PopupWindow();
                MessageBoxView view = new MessageBoxView();
                // OkText and CancelText are overwritten by SetButtons right after. The checkbox
                // appears only when checkBoxText is non-empty.
                MessageBoxViewModel viewModel = new MessageBoxViewModel()
                            {
                                Title = title,
                                Message = message, 
                                CheckBoxText = checkBoxText,
                                ShowCheckBox = !string.IsNullOrEmpty(checkBoxText),
                                OkText = okButtonText,
                                CancelText = cancelButtonText
                            };
                SetButtons(viewModel, buttonsType, okButtonText, cancelButtonText);

                view.DataContext = viewModel;

                window.Content = view;

                // The window is modal to the main window. Its bool result is stored in
                // ShowCancelButton, which is the field callers read for the user's choice.
                messageBoxResult.ShowCancelButton = await window.ShowDialog<bool>(AvaloniaFmrteWindows.GetApplicationMainWindow());
                // The checkbox state is read after the window has closed, so it is the final
                // state. It is passed in ShowRetryButton.
                messageBoxResult.ShowRetryButton = viewModel.IsChecked;

                onClose?.Invoke(messageBoxResult);
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
            }
        }
    }
}
