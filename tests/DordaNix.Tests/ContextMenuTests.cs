using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using DordaNix.Implementations;

namespace DordaNix.Tests
{
    public class ContextMenuTests
    {
        [AvaloniaFact]
        public void PlayerMenuOffersTheRememberedShortlists()
        {
            var folder = Path.Combine(TestApp.SettingsFolder, "menu");
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "Scouted.slf");
            var manager = ShortlistManager.GetInstance(null);
            manager.OpenShortlist(file, "Scouted");
            AppPaths.Current.Shortlists = new List<string> { file };

            var menu = AvaloniaContextMenu.GetPlayerContextMenu();

            var headers = Descendants(menu.ItemsSource).Select(item => item.Header as string).ToList();
            Assert.Contains("Scouted", headers);
        }

        private static IEnumerable<MenuItem> Descendants(System.Collections.IEnumerable items)
        {
            foreach (var item in items?.OfType<MenuItem>() ?? Enumerable.Empty<MenuItem>())
            {
                yield return item;
                foreach (var child in Descendants(item.ItemsSource))
                    yield return child;
            }
        }
    }
}
