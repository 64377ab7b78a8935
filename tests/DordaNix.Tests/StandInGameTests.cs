using System.Diagnostics;
using System.IO;
using Norvatec.Framework.GameObjects;

namespace DordaNix.Tests
{
    public class StandInGameTests
    {
        /// <summary>
        /// The stand-in game (fm) maps the example save; the program's own Windows loader finds it
        /// by name and reads it through the kernel32 stand-in, and a write to it is refused
        /// without a licence.
        /// </summary>
        [Fact]
        public void TheStandInGameLoadsThroughTheWindowsPathAndItsPlayerIsFound()
        {
            FrameworkLog.Initialize(false);
            string image = Path.GetTempFileName();
            string data = Path.Combine(AppContext.BaseDirectory, "example-game.txt");
            using (var file = File.Create(image))
            {
                new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(File.ReadAllLines(data)).Image.WriteChunks(file);
            }
            var info = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "fm"), image) { RedirectStandardOutput = true };
            using Process game = Process.Start(info);
            try
            {
                Assert.Equal(game.Id.ToString(), game.StandardOutput.ReadLine());
                IViewModelHost loader = new ServiceHandleFactory(FrameworkLog.GameLoaderLogger);

                IGameEntity loaded = loader.LoadGame(new LaunchOptions());

                Assert.Equal((new DateTime(2024, 8, 3), 9, 3, 2), (loaded.CurrentDate, loaded.Depth, loaded.Players.Count, loaded.Clubs.Count));
                Player player = Assert.Single(loaded.Players, p => p.SearchableNames.StartsWith("Samuel Eze"));
                Assert.Equal(("Nigeria", "Riverside Athletic"), (player.Nation.Name, player.Contract.Club.Name));
                player.Height = 150;
                Assert.Equal(181, player.Height);
            }
            finally
            {
                game.Kill();
                File.Delete(image);
            }
        }
    }
}
