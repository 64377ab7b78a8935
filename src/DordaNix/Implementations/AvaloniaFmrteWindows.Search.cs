using Avalonia.Threading;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.MassEdit;
using DordaNix.Controls;
using DordaNix.Views.AdvancedSearch;
using DordaNix.Views.MassEdit;
using System;

namespace DordaNix.Implementations
{
    internal partial class AvaloniaFmrteWindows
    {
        /// <summary>
        /// Shown on the UI thread, modal to the main window, like the search-items dialog. The
        /// search runs when Ok is pressed, after the window has closed.
        /// </summary>
        public void ShowAdvancedSearchDialog(AdvancedSearchViewModel viewModel, Action<(object, Type)> onComplete, string dialogId)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                viewModel.OkCommand = new RelayCommand(() =>
                {
                    window.Close();
                    onComplete?.Invoke(viewModel.DoSearch());
                }, true);
                viewModel.CancelCommand = new RelayCommand(() => window.Close(), true);
                window.Content = new AdvancedSearchView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());
            });
        }

        /// <summary>
        /// Shown on the UI thread, modal to the main window. Ok keeps the window open when nothing
        /// was edited (the view model has told the user why), so another list can be chosen.
        /// </summary>
        public void ShowMassEditDialog(MassEditViewModel viewModel, Action<bool> onComplete)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                viewModel.OkCommand = new RelayCommand(() =>
                {
                    if (viewModel.Execute())
                    {
                        window.Close();
                        onComplete?.Invoke(true);
                    }
                }, true);
                viewModel.CancelCommand = new RelayCommand(() =>
                {
                    window.Close();
                    onComplete?.Invoke(false);
                }, true);
                window.Content = new MassEditView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());
            });
        }
    }
}
