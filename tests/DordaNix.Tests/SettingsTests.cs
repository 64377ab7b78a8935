using System.IO;
using Norvatec.Framework.Settings;

namespace DordaNix.Tests
{
    public class SettingsTests
    {
        public SettingsTests() => TestFolders.Use();

        [Fact]
        public void SettingsAreSavedAndLoadedBack()
        {
            Assert.StartsWith(TestApp.SettingsFolder, AppPaths.ConfigFilePath);
            var config = AppPaths.Current;
            config.Language = "french.xml";
            config.AttributesRange = 100;
            config.Shortlists = new List<string> { "/tmp/a.slf" };
            config.Save();

            AppPaths.Current = new Config();
            var loaded = new Config().Load();

            Assert.Same(loaded, Config.Instance);
            Assert.Equal("french.xml", loaded.Language);
            Assert.Equal(100, loaded.AttributesRange);
            Assert.Equal(new[] { "/tmp/a.slf" }, loaded.Shortlists);
            loaded.Reset();
        }

        [Fact]
        public void AnUnreadableSettingsFileGivesTheDefaults()
        {
            Directory.CreateDirectory(AppPaths.SettingsFolder);
            File.WriteAllText(AppPaths.ConfigFilePath, "<FMRTEConfig><Language>");

            var loaded = new Config().Load();

            Assert.Equal(Config.DefaultLanguageFile, loaded.Language);
            Assert.Equal(20, loaded.AttributesRange);
        }
    }
}
