using System.Diagnostics;
using System.IO;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Logging;

namespace DordaNix.Tests
{
    public class LoadingTests
    {
        /// <summary>
        /// The save laid out for UpgradeStep2023, the second Windows candidate; the first
        /// candidate's date is one that no game has.
        /// </summary>
        private static FileStream BuildImage(string date)
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(new VersionLayout(typeof(UpgradeStep2023), 0x7379DA8, 0x7454A50, 0x747FC30)).Build(new[]
            {
                "date | " + date, "save | 9", "nation | SWE | Sweden", "competition | SL | Super League | SWE",
                "club | HAR | Harbour Town | SL", "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 180",
                "staff | Bruno | Okafor | SWE | HAR"
            });
            builder.Image.WriteDate(new DateTime(1900, 1, 1), GameImageBuilder.ModuleBase + 0x7376DA8);
            var file = new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, FileOptions.DeleteOnClose);
            builder.Image.WriteFlat(file);
            return file;
        }

        [Fact]
        public void GameImageLoadsThroughTheLoaderAndItsPeopleAndClubsAreFoundByName()
        {
            using FileStream image = BuildImage("2024-08-03");
            IViewModelHost loader = new ImageLoader(image);

            IGameEntity game = loader.LoadGame(new LaunchOptions());

            // The first candidate's date check fails, so the second one reads the game.
            Assert.Equal(ViewMode.Ready, loader.Mode);
            Assert.IsType<UpgradeStep2023>(game.Context);
            Assert.Equal((new DateTime(2024, 8, 3), 9), (game.CurrentDate, game.Depth));
            Player player = Assert.Single(game.Players, p => p.SearchableNames.StartsWith("Ana Lindqvist"));
            Assert.Contains(game.Staff, s => s.SearchableNames.StartsWith("Bruno Okafor"));
            Assert.Equal("Harbour Town", Assert.Single(game.Clubs).Name);

            // The loaded game's memory refuses writes without a licence, before any write is tried.
            var log = new LicenceTests.ListLogger();
            var general = FrameworkLog.GeneralLogger;
            FrameworkLog.GeneralLogger = new FmrteLogger(log);
            try
            {
                player.Height = 200;
            }
            finally
            {
                FrameworkLog.GeneralLogger = general;
            }
            Assert.Equal(180, player.Height);
            Assert.Empty(log.Messages);
        }

        [Fact]
        public void AGameWhoseDateNoCandidateReadsIsReportedAsAnUpdatedGame()
        {
            using FileStream image = BuildImage("1900-01-01");
            IViewModelHost loader = new ImageLoader(image);

            Assert.Throws<GameUpdatedException>(() => loader.LoadGame(new LaunchOptions()));
        }

        /// <summary>
        /// The reference table lists no human managers: they are found from the teams' managers,
        /// and a team managed by an ordinary staff member adds none.
        /// </summary>
        [Fact]
        public void AHumanManagerIsFoundFromHisTeamOnTheReferenceTablePath()
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | SWE | Sweden", "competition | SL | Super League | SWE",
                "club | HAR | Harbour Town | SL", "club | RIV | Riverside | SL", "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 180",
                "staff | Bruno | Okafor | SWE | HAR | 1975-01-30 | Manager", "gamer | Alex | Morgan | SWE | RIV"
            });
            using FileStream file = GameImages.TempImage();

            IGameEntity game = GameImages.Load(builder, file);

            Staff gamer = Assert.Single(game.Humans);
            Assert.Equal(("Alex Morgan", "Riverside"), (gamer.DisplayedName, gamer.Contract.Club.Name));
            Assert.Same(gamer, ((GameContext)game).CurrentGamer);
        }
    }
}
