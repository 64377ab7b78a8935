using System.IO;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class ShortlistTests
    {
        private readonly GameContext game;
        private readonly ArrayMemory memory = new ArrayMemory(1 << 16);
        private readonly ShortlistManager manager;

        public ShortlistTests()
        {
            TestFolders.Use();
            Directory.CreateDirectory(TestApp.SettingsFolder);
            FrameworkLog.Initialize(false);
            game = new GameContext(new TestPlatform(memory), memory);
            manager = ShortlistManager.GetInstance(game);
            manager.SetSession(game);
        }

        private Player PlayerWithId(int address, int id)
        {
            var player = new Player((Address)address, game);
            memory.WriteInt32(id, player.RecordAddress + new GameIdTable().PersonFields.Id.Resolve(player));
            return player;
        }

        [Fact]
        public void AShortlistPackageIsMadeFromTheTemplateWrittenAndReadBack()
        {
            var (first, second) = (PlayerWithId(0x1000, 11), PlayerWithId(0x2000, 22));
            game.Players.AddRange(new[] { first, second });
            var path = Path.Combine(TestApp.SettingsFolder, "Strikers.fmf");

            manager.OpenShortlist(path, "Strikers", new List<Player> { first });
            manager.WritePlayersToFile(path, new[] { second });
            var read = manager.LoadShortlist(path, true);

            Assert.Equal("Strikers", read.Label);
            Assert.Equal(new[] { 11, 22 }, read.Players.Select(p => p.ID));
            Assert.Contains(path, AppPaths.Current.Shortlists);
        }

        [Fact]
        public void APlainShortlistReadsBackOnlyThePlayersTheGameHolds()
        {
            var (held, gone) = (PlayerWithId(0x1000, 11), PlayerWithId(0x2000, 33));
            game.Players.Add(held);
            var path = Path.Combine(TestApp.SettingsFolder, "Keepers.slf");

            manager.OpenShortlist(path, "Keepers", new List<Player> { gone, held });

            Assert.Equal(new[] { 11 }, manager.LoadShortlist(path, true).Players.Select(p => p.ID));
        }

        [Fact]
        public void TheGamesOwnShortlistsAreReadFromItsHumanManagersNotItsStaff()
        {
            game.Staff.Add(new Staff((Address)0x3000, game));

            Assert.Empty(manager.LoadShortlists());
        }
    }
}
