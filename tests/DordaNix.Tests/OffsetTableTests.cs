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

        [Fact]
        public void AnOfficialsOwnFieldsAndIdLeaveItsPersonsFieldsAlone()
        {
            var (memory, game) = OpenGame();
            var official = new Official((Address)0x1000, game) { Reputation = 500, FirstNameAddress = (Address)0x2800, CommonNameAddress = (Address)0x2900, Born = new DateTime(1980, 3, 4) };
            official.EuropeanCategory = EuropeanCategoryType.Category2;
            official.Gender = PersonGender.Female;
            GameIdTable.PersonFieldsTable person = game.Context.lps.bia.PersonFields;

            Assert.All(memory.ReadBytes(official.PersonMemoryAddress + 8, person.CareerPlans), b => Assert.Equal(0, b));
            memory.WritePointer((Address)0x3000, official.PersonMemoryAddress + person.CommonName);
            Assert.Equal((0, 0, (Address)0x2800, (Address)0x2900), (official.ID, official.ID2, official.FirstNameAddress, official.CommonNameAddress));
            Assert.Equal((EuropeanCategoryType.Category2, PersonGender.Female, (short)500), (official.EuropeanCategory, official.Gender, official.Reputation));
        }

        [Fact]
        public void AnIncomeStatementsPeriodsKeepTheirFiguresApartWithinItsSize()
        {
            var (memory, game) = OpenGame();
            var address = (Address)0x1000;
            var statement = new IncomeStatement(address, game);
            memory.WritePointer((Address)0x4000, address + BaseObject.GameData.Offsets.IncomeStatement.PreviousMonths);
            IncomeStatementDetails[] periods = { statement.LastMonth, statement.LastSeason, statement.ThisMonth, statement.ThisSeason };

            for (int i = 0; i < periods.Length; i++)
                (periods[i].Expenditure.AgentFees, periods[i].Income.TVRevenue) = (10 * (i + 1), i + 1);

            Assert.Equal(new[] { (10L, 1L), (20L, 2L), (30L, 3L), (40L, 4L) }, periods.Select(p => (p.Expenditure.AgentFees, p.Income.TVRevenue)));
            Assert.Equal(((Address)0x4000, Address.Zero), (memory.ReadPointer(address + BaseObject.GameData.Offsets.IncomeStatement.PreviousMonths), memory.ReadPointer(address + BaseObject.GameData.Offsets.IncomeStatement.ObjectSize)));
        }
    }
}
