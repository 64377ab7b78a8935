using Avalonia;
using Avalonia.Headless;
using DordaNix.Tests;

[assembly: AvaloniaTestApplication(typeof(TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DordaNix.Tests
{
    /// <summary>
    /// The program's own application on the headless platform, with its settings, log and
    /// language kept in a folder of the test run's own.
    /// </summary>
    public static class TestApp
    {
        public static readonly string SettingsFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dordanix-tests-" + Environment.ProcessId);

        public static AppBuilder BuildAvaloniaApp()
        {
            TestFolders.Use();
            FrameworkLog.Initialize(false);
            return AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
        }
    }
}
