/*
 * Implements the dialog service on Avalonia's classic desktop lifetime. File saves go through a
 * native save dialog owned by the main window, and a loading popup is opened and closed on the UI
 * thread. The show and close methods fill or clear the shared loading view model on the calling
 * thread, then post the window work to the dispatcher. Closing sets IsLoading to false before the
 * close is posted, and a lock guards the popup window field while it is closed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using Norvatec.Framework.Logging;
using Norvatec.Mvvm.ViewModels.Activation;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.Common;
using Norvatec.Mvvm.ViewModels.Presets;
using Norvatec.Mvvm.ViewModels.Search;
using DordaNix.Views.Activation;
using DordaNix.Views.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using DordaNix.Controls;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.MassEdit;

namespace DordaNix.Implementations
{
    /// <summary>
    /// This is the Avalonia implementation of the dialog service, its the way to make the application to talk
    /// with the desktop windows.
    /// </summary>
    internal partial class AvaloniaFmrteWindows : IDialogService
    {
        private const string GetLicenseUrl = "https://www.product.example/product?fromApp";
        public string AdvancedSearchDialogId => string.Empty;
        public string MassEditSearchDialogId => string.Empty;
        private PopupWindow loadingDataWindow;
        private LoadingViewModel loadingViewModel;
        private object loadingWindowLock = new object();
        /// <summary>
        /// Throws unless the app runs with a classic desktop lifetime, so every dialog here needs a
        /// desktop main window to act as its owner.
        /// </summary>
        public static Window GetApplicationMainWindow()
        {
            switch (Application.Current.ApplicationLifetime)
            {
                case IClassicDesktopStyleApplicationLifetime desktop:
                    return desktop.MainWindow;
                default:
                    throw new Exception("Wrong ApplicationLifetime");
            }
        }

        public void ShowSaveFileDialog(string title, string fileName, string defaultExtension, string filters,
            Action<string> onComplete = null, Action onAbort = null)
        {
            // The returned task is discarded, so callers learn the outcome only through the
            // callbacks, which run on the UI thread after the dialog closes.
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var dialog = new SaveFileDialog()
                {
                    Title = title,
                    DefaultExtension = defaultExtension,
                    Filters = filters.Split(';').Select(fileType => new FileDialogFilter()
                    {
                        Name = string.Empty,
                        Extensions = new List<string>() { fileType }
                    }).ToList(),
                    InitialFileName = fileName,
                };

                var result = await dialog.ShowAsync(GetApplicationMainWindow());
                // A cancelled dialog returns null or an empty path, which runs onAbort instead of
                // onComplete.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    onComplete?.Invoke(result);
                }
                else
                {
                    onAbort?.Invoke();
                }
            });
        }

        public void ShowLoadingDialog()
        {
            loadingViewModel = new LoadingViewModel()
            {
                Title = LanguageText.GetNameOrDefault("LoadingGameData", "Loading game data"),
                IsLoading = true
            };
            Dispatcher.UIThread.InvokeAsync(ShowLoadingDataDialog);
        }

        public void CloseLoadingDialog()
        {
            // The flag is cleared first so that OnNextLoadingStatus sees loading has ended even if
            // the posted close runs later.
            if (loadingViewModel != null) loadingViewModel.IsLoading = false;
            Dispatcher.UIThread.InvokeAsync(CloseLoadingDataDialog);
        }

        /// <summary>
        /// On each status event, closes the popup only once IsLoading has been cleared, as
        /// CloseLoadingDialog does.
        /// </summary>
        private void OnNextLoadingStatus(object sender, EventArgs e)
        {
            var isLoading = loadingViewModel.IsLoading;
            if (isLoading==false)
            {
                FrameworkLog.GeneralLogger.Debug("Closing loading window");
                loadingDataWindow.Close();
            }
        }

        private void CloseLoadingDataDialog()
        {
            lock (loadingWindowLock)
            {
                // Skips the close when no popup exists or it is already hidden, so repeated close
                // calls do nothing.
                if (loadingDataWindow != null && loadingDataWindow.IsVisible)
                {
                    loadingDataWindow.Close();
                }
            }
        }

    }
}
