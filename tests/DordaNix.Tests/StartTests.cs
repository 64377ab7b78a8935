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
    }
}
