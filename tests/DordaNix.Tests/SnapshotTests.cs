using System.IO;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class SnapshotTests
    {
        public SnapshotTests() => TestFolders.Use();

        private static (GameContext Game, Player Player) OpenPlayer()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var game = new GameContext(new TestPlatform(memory), memory);
            var player = new Player((Address)0x1000, game) { CurrentAbility = 120, PotentialAbility = 160, Height = 181 };
            player.Nation = new Nation((Address)0x3000, game);
            return (game, player);
        }

        [Fact]
        public void APlayerIsExportedAndImported()
        {
            var (_, player) = OpenPlayer();
            player.WorldReputation = 7000;
            player.Born = new DateTime(2001, 3, 14);
            var path = Path.Combine(Directory.CreateDirectory(TestApp.SettingsFolder).FullName, "player.pxml");

            var exported = player.ExportPlayerXml(path, out var error);
            Assert.Null(error);
            Assert.True(exported);
            player.CurrentAbility = 90;
            player.PotentialAbility = 100;
            player.WorldReputation = 10;
            player.Born = new DateTime(1990, 1, 1);
            Assert.True(player.ImportPlayerXml(path, out error), error?.ToString());

            Assert.Equal((120, 160, 7000, new DateTime(2001, 3, 14)), ((int)player.CurrentAbility, (int)player.PotentialAbility, (int)player.WorldReputation, player.Born));
        }

        [Fact]
        public void AHistoryPointIsKeptByTheGameDateAndReadBack()
        {
            var (game, player) = OpenPlayer();
            Assert.False(ProgressStorage.SnapshotExists(player.ID, game.CurrentDate, game));

            Assert.True(ProgressStorage.CreatePlayerSnapshot(player));

            Assert.True(ProgressStorage.SnapshotExists(player.ID, game.CurrentDate, game));
            var history = new PlayerHistory(player).HistoryByDate;
            Assert.Equal("120", history[new DateTime(2024, 7, 1)]["CA"]);
            File.Delete(ProgressStorage.GetSnapshotPath(player.ID, game.CurrentDate, game));
        }
    

        [Fact]
        public void AFrozenPlayerGetsHisValuesBackOnTheNextPass()
        {
            var (game, player) = OpenPlayer();
            GameSession.SetGame(game);
            game.Players.Add(player);
            AppPaths.Current.Reset();
            var freezer = new FreezeManager();

            freezer.FreezePlayer(player);
            player.CurrentAbility = 60;
            freezer.LoadPlayerSnapshots(CancellationToken.None);

            Assert.True(freezer.IsFrozen(player));
            Assert.Equal(120, (int)player.CurrentAbility);
            freezer.RemovePlayerFreeze(player);
        }
    

        [Fact]
        public void AFreezerPassWaitsWhileAPresetBatchIsOpen()
        {
            var freezer = new FreezeManager();
            freezer.BeginBatch();
            Assert.True(freezer.IsInBatch);

            var pass = Task.Run(() => freezer.LoadPlayerSnapshots(CancellationToken.None));
            Thread.Sleep(100);
            Assert.False(pass.IsCompleted);
            freezer.EndBatch();

            Assert.True(SpinWait.SpinUntil(() => pass.IsCompleted, 5000));
            Assert.False(freezer.IsInBatch);
        }
    

        [Fact]
        public void AWonderkidIsGeneratedWithTheDefaultSettingsWhenNoneAreSaved()
        {
            var (_, player) = OpenPlayer();
            WonderKidGenerator.Initialize();

            WonderKidGenerator.ApplyGeneratedAttributes(player);

            Assert.InRange((int)player.CurrentAbility, 145, 174);
            Assert.InRange((int)player.PotentialAbility, (int)player.CurrentAbility, 199);
            Assert.Equal(45, WonderKidGenerator.KeyProbabilities.Range5);
        }
    }
}
