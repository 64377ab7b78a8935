namespace DordaNix.Tests
{
    /// <summary>
    /// Points the user folders (and so AppPaths) at the test run's own folder, for plain [Fact]
    /// tests that may run before the Avalonia test application is built.
    /// </summary>
    internal static class TestFolders
    {
        internal static void Use()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestApp.SettingsFolder);
            Environment.SetEnvironmentVariable("HOME", TestApp.SettingsFolder);
        }
    }
}
