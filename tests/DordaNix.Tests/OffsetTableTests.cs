using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    /// <summary>The offset tables keep each object's fields apart and size its records to hold them.</summary>
    public class OffsetTableTests
    {
        private static readonly Address PlayerAddress = (Address)0x1000;

        private static (ArrayMemory Memory, GameContext Game) OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            return (memory, new GameContext(new TestPlatform(memory), memory));
        }

        [Fact]
        public void AStatusMadeForAnInjuryHoldsBothListsAndTheCopiedInjuryKeepsItsLastField()
        {
            var (memory, game) = OpenGame();
            var player = new Player(PlayerAddress, game);
            var template = new PlayerInjury(memory.Allocate(64), game) { MinimumDays = 10, Treatment = 3 };

            PlayerInjury injury = player.AddInjury(template);
            player.AddUnavailability(new PlayerUnavailability(memory.Allocate(64), game) { NumberOfDays = 5 });

            Assert.Equal((1, 1), (player.PlayerStatus.Injuries.Count, player.PlayerStatus.Unavailability.Count));
            Assert.Equal(((short)10, (byte)3), (injury.MinimumDays, injury.Treatment));
        }

        [Fact]
        public void APlayersOwnFieldsLeaveHisPersonsFieldsAlone()
        {
            var (_, game) = OpenGame();
            var player = new Player(PlayerAddress, game) { Born = new DateTime(2001, 5, 6), FirstNameAddress = (Address)0x2800, ContractAddress = (Address)0x3000 };

            player.JoinedClubDate = new DateTime(2024, 7, 1);
            player.TeamAddress = (Address)0x2000;
            player.ClearNewPositionsTraining();

            Assert.Equal((new DateTime(2001, 5, 6), (Address)0x2800, (Address)0x3000), (player.Born, player.FirstNameAddress, player.ContractAddress));
        }
    }
}
