using System;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using Norvatec.Licensing.Models;
using Norvatec.Mvvm.ViewModels.Activation;
using DordaNix.Controls;
using DordaNix.Views.Activation;

namespace DordaNix.Implementations
{
    /// <summary>
    /// The activation dialog of the service: the activation wizard in a popup over the main
    /// window.
    /// </summary>
    internal partial class AvaloniaFmrteWindows
    {
        /// <summary>
        /// Whether the activation succeeded is the licence's state once the dialog has closed.
        /// </summary>
        public void ShowActivationDialog(bool closeApplicationOnCancel, Action<bool> onClose)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var window = new PopupWindow();
                var viewModel = new ActivationViewModel();
                viewModel.CancelCommand = new RelayCommand(() => window.Close(), true);
                viewModel.GetLicenseCommand = new RelayCommand(() => BrowserLauncher.OpenPath(GetLicenseUrl), true);
                window.Content = new ActivationView() { DataContext = viewModel };
                await window.ShowDialog(GetApplicationMainWindow());

                var activated = FrameworkHost.GetHost().GetLicenseStatus() == LicenseStatusEnum.LicenseValid;
                if (!activated && closeApplicationOnCancel &&
                    Application.Current.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
                {
                    desktop.Shutdown();
                }

                onClose?.Invoke(activated);
            });
        }
    }
}
