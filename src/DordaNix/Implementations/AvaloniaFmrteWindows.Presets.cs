using Avalonia.Threading;
using Norvatec.Mvvm.ViewModels.Presets;
using DordaNix.Controls;
using DordaNix.Views.Presets;

namespace DordaNix.Implementations
{
    /// <summary>
    /// The preset manager dialog of the service. It stays out of the build with the presets' view
    /// models, together with IDialogService.Presets.cs.
    /// </summary>
    internal partial class AvaloniaFmrteWindows
    {
        /// <summary>
        /// Save writes the edited presets and closes; Cancel closes without writing.
        /// </summary>
        public void ShowPresetManagerDialog()
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                var viewModel = new PresetsViewModel();
                viewModel.SaveCommand = new RelayCommand(() =>
                {
                    viewModel.SaveChanges();
                    window.Close();
                }, true);
                viewModel.CancelCommand = new RelayCommand(() => window.Close(), true);
                window.Content = new PresetsView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());
            });
        }
    }
}
