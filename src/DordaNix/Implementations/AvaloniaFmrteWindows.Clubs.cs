using Avalonia.Threading;
using Norvatec.Mvvm.ViewModels.Search;
using DordaNix.Controls;
using DordaNix.Views;
using System;

namespace DordaNix.Implementations
{
    internal partial class AvaloniaFmrteWindows
    {
        /// <summary>
        /// Shown on the UI thread, modal to the main window, like the colour picker. Ok hands on
        /// the selected result; Cancel only closes, since some callers read the result without a
        /// null check. Every dialog id opens over the main window, the one window the searches
        /// belong to.
        /// </summary>
        public void ShowSearchItemsDialog(SearchItemsViewModel viewModel, Action<SearchItemResultViewModel> onComplete, string dialogId = null)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                viewModel.OkCommand = new RelayCommand(() =>
                {
                    window.Close();
                    onComplete?.Invoke(viewModel.SelectedItem);
                }, true);
                viewModel.CancelCommand = new RelayCommand(() => window.Close(), true);
                window.Content = new SearchItemsView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());
            });
        }
    }
}
