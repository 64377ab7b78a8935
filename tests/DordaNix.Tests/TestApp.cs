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

        /// <summary>A folder that an earlier run with the same process id left behind is emptied first.</summary>
        static TestApp()
        {
            if (System.IO.Directory.Exists(SettingsFolder))
                System.IO.Directory.Delete(SettingsFolder, true);
        }

        public static AppBuilder BuildAvaloniaApp()
        {
            TestFolders.Use();
            FrameworkLog.Initialize(false);
            return AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
        }
    }
}
