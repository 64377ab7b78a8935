using Avalonia.Headless.XUnit;
using Avalonia.Styling;

namespace DordaNix.Tests
{
    public class StartTests
    {
        [AvaloniaFact]
        public void MainWindowComesUpAndFollowsTheSettingsTheme()
        {
            var window = new MainWindow();
            window.Show();

            Assert.True(window.IsVisible);
            Assert.Equal(ThemeVariant.Light, window.ActualThemeVariant);

            AppPaths.Current.UseDarkTheme = true;
            AppPaths.Current.ChangeTheme();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeVariant.Dark, window.ActualThemeVariant);

            AppPaths.Current.UseDarkTheme = false;
            AppPaths.Current.ChangeTheme();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal(ThemeVariant.Light, window.ActualThemeVariant);
            window.Close();
        }

        [AvaloniaFact]
        public void MainWindowComesUpWithItsViewModelAndAboutOpensItsTab()
        {
            var window = new MainWindow();
            window.Show();
            var viewModel = Assert.IsType<Norvatec.Mvvm.ViewModels.MainWindowViewModel>(window.DataContext);
            int tabs = viewModel.Tabs.Count;

            viewModel.AboutFmrteCommand.Execute(null);
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            Assert.Equal(tabs + 1, viewModel.Tabs.Count);
            var about = Assert.IsAssignableFrom<ITabItem>(viewModel.Tabs.Last());
            Assert.IsType<DordaNix.Pages.AboutNorvatecPage>(about.Content);
            window.Close();
        }
    }
}
