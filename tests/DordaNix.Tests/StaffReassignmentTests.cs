using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class StaffReassignmentTests
    {
        private static (ArrayMemory Memory, GameContext Game, GameIdTable Table) OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var game = new GameContext(new TestPlatform(memory), memory) { mfp = new List<Training>() };
            return (memory, game, new GameIdTable());
        }

        /// <summary>A club contract of the staff member to team, for job.</summary>
        private static void GiveContract(ArrayMemory memory, GameIdTable table, Staff staff, Address contract, Address team, JobType job)
        {
            staff.ContractAddress = contract;
            memory.WritePointer(team, contract + table.lqo.cjz);
            memory.WriteByte((byte)job, contract + table.lqo.ckk);
        }

        [Fact]
        public void ReassignmentSwapsTheClubContractsAndHandsOverThePosts()
        {
            var (memory, game, table) = OpenGame();
            Staff first = new Staff((Address)0x1000, game), second = new Staff((Address)0x1400, game);
            Team team = new Team((Address)0x3000, game), team2 = new Team((Address)0x3400, game);
            GiveContract(memory, table, first, 0x2000, team.Address, JobType.Manager);
            GiveContract(memory, table, second, 0x2400, team2.Address, JobType.Manager);
            game.mfc = new List<Staff> { first, second };

            var reassignment = new StaffReassignment(first) { OtherStaff = second, IsOnLoan = true };
            Assert.Equal(ReportLevel.Success, reassignment.EvaluateAssignment());
            reassignment.ShowNotReadyMessage();

            Assert.Equal((Address)0x2400, first.ContractAddress);
            Assert.Equal(first.RecordAddress, first.Contract.PersonPointer);
            Assert.Equal(team2.Address, first.Team.Address);
            Assert.Equal((Address)0x2000, second.ContractAddress);
            Assert.Equal(second.RecordAddress, second.Contract.PersonPointer);
            Assert.Equal(second.Address, team.Manager.Address);
        }

        [Fact]
        public void ReassignmentIsRefusedForTheFirstRuleItBreaks()
        {
            var (memory, game, table) = OpenGame();
            Staff manager = new Staff((Address)0x1000, game), coach = new Staff((Address)0x1400, game);
            GiveContract(memory, table, manager, 0x2000, 0x3000, JobType.Manager);
            GiveContract(memory, table, coach, 0x2400, 0x3400, JobType.Coach);
            var gamer = new Gamer((Address)0x4000, game);

            Assert.Equal(ReportLevel.MissingStaff, new StaffReassignment(manager).EvaluateAssignment());
            Assert.Equal(ReportLevel.NonExistent, new StaffReassignment(manager) { OtherStaff = manager, IsOnLoan = true }.EvaluateAssignment());
            Assert.Equal(ReportLevel.NoOptionSelected, new StaffReassignment(manager) { OtherStaff = coach }.EvaluateAssignment());
            Assert.Equal(ReportLevel.ActionNotAllowed, new StaffReassignment(manager) { OtherStaff = coach, IsOnLoan = true }.EvaluateAssignment());
            Assert.Equal(ReportLevel.InvalidGamerJob, new StaffReassignment(gamer) { OtherStaff = coach, IsNationalFocus = true }.EvaluateAssignment());
        }
    }
}
