using DordaNix.Controls;
using DordaNix.Implementations;
using DordaNix.Views;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages
{
    public partial class PopupsPage
    {
        /// <summary>
        /// Runs on the UI thread: opens a loading popup, as the dialog service does, and keeps it
        /// as the window that CloseLoadingDialog closes.
        /// </summary>
        private void LoadingDialog()
        {
            loadingDialog = new PopupWindow()
            {
                Content = new LoadingView() { DataContext = new LoadingViewModel() { IsLoading = true } }
            };
            crashLoadingDialog = loadingDialog;
            _ = loadingDialog.ShowDialog(AvaloniaFmrteWindows.GetApplicationMainWindow());
        }
    }
}
