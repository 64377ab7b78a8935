using Avalonia.Controls;
using Avalonia.Threading;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.Common;
using DordaNix.Controls;
using DordaNix.Views;
using DordaNix.Views.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DordaNix.Implementations
{
    /// <summary>
    /// The dialogs of the service that pick files and colours and show the loading state. Each is
    /// shown on the UI thread, modal to the main window, and reports back through its callbacks.
    /// </summary>
    internal partial class AvaloniaFmrteWindows
    {
        public void ShowOpenFileDialog(string title, string fileName, string filters, Action<string[]> onComplete,
            Action onAbort = null)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var dialog = new OpenFileDialog()
                {
                    Title = title,
                    AllowMultiple = true,
                    Filters = new List<FileDialogFilter>()
                    {
                        new FileDialogFilter() { Name = string.Empty, Extensions = filters.Split(';').ToList() }
                    },
                    InitialFileName = fileName,
                };

                var result = await dialog.ShowAsync(GetApplicationMainWindow());
                if (result != null && result.Length > 0)
                {
                    onComplete?.Invoke(result);
                }
                else
                {
                    onAbort?.Invoke();
                }
            });
        }

        public void ShowColorPicker(string color, Action<string> onColorSelected)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                var viewModel = new ColorPickerViewModel(color);
                // The view passes the picked colour as the command parameter.
                viewModel.OkCommand = new RelayCommand(selected =>
                {
                    window.Close();
                    onColorSelected?.Invoke(selected?.ToString());
                }, true);
                viewModel.CancelCommand = new RelayCommand(() => window.Close(), true);
                window.Content = new ColorPickerView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());
            });
        }

        /// <summary>
        /// Runs on the UI thread. A close that came before the window opened is caught up by
        /// OnNextLoadingStatus once it has opened.
        /// </summary>
        private void ShowLoadingDataDialog()
        {
            lock (loadingWindowLock)
            {
                loadingDataWindow = new PopupWindow()
                {
                    Content = new LoadingView() { DataContext = loadingViewModel }
                };
                loadingDataWindow.Opened += OnNextLoadingStatus;
                _ = loadingDataWindow.ShowDialog(GetApplicationMainWindow());
            }
        }
    }
}
