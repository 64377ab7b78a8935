using Avalonia;
using Avalonia.Controls;
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using DordaNix.Controls;
using Norvatec.Mvvm.ViewModels;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DordaNix.Implementations
{
    /// <summary>The folder picker and the progress window that the facepack installer uses.</summary>
    internal partial class AvaloniaFmrteWindows
    {
        public void ShowSelectFolderDialog(Action<string> onComplete, string title, Action onAbort)
        {
            _ = Dispatcher.UIThread.InvokeAsync(async () =>
            {
                var folders = await GetApplicationMainWindow().StorageProvider.OpenFolderPickerAsync(
                    new FolderPickerOpenOptions { Title = title, AllowMultiple = false });
                var path = folders.FirstOrDefault()?.TryGetLocalPath();
                if (!string.IsNullOrWhiteSpace(path)) onComplete?.Invoke(path);
                else onAbort?.Invoke();
            });
        }

        /// <summary>
        /// The work runs on a worker thread; the window reads the view model's title and counts on
        /// a timer, so the work may change them from its thread.
        /// </summary>
        public void ShowCustomLoadingWindow(Action<CustomLoadingViewModel, CancellationToken> work, Action onComplete)
        {
            var viewModel = new CustomLoadingViewModel { IsLoading = true };
            var cancellation = new CancellationTokenSource();
            Dispatcher.UIThread.Post(() =>
            {
                var title = new TextBlock();
                var progress = new ProgressBar { Minimum = 0 };
                var cancel = new Button { Content = LanguageText.GetNameOrDefault("Cancel", "Cancel") };
                cancel.Click += (_, _) => cancellation.Cancel();
                var window = new PopupWindow
                {
                    Content = new StackPanel
                    {
                        Margin = new Thickness(16), Spacing = 12, MinWidth = 320,
                        Children = { title, progress, cancel }
                    }
                };
                var timer = new DispatcherTimer(TimeSpan.FromMilliseconds(100), DispatcherPriority.Background, (_, _) =>
                {
                    title.Text = viewModel.Title;
                    progress.Maximum = Math.Max(1, viewModel.Total);
                    progress.Value = viewModel.CurrentValue;
                });
                window.Opened += (_, _) => Task.Run(() =>
                {
                    try
                    {
                        work(viewModel, cancellation.Token);
                    }
                    finally
                    {
                        viewModel.IsLoading = false;
                        Dispatcher.UIThread.Post(() =>
                        {
                            timer.Stop();
                            window.Close();
                            onComplete?.Invoke();
                        });
                    }
                });
                _ = window.ShowDialog(GetApplicationMainWindow());
            });
        }
    }
}
