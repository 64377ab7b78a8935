using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;

namespace DordaNix.Tests
{
    public class TransferTests
    {
        private static (ArrayMemory Memory, GameContext Game) OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            return (memory, new GameContext(new TestPlatform(memory), memory));
        }

        /// <summary>A pointer list header at header whose one used slot points to record.</summary>
        private static void WriteList(ArrayMemory memory, Address header, Address record)
        {
            WriteList(memory, header, header + 3 * memory.PointerSize, record);
        }

        /// <summary>The same with the slots at slots.</summary>
        private static void WriteList(ArrayMemory memory, Address header, Address slots, Address record)
        {
            int size = memory.PointerSize;
            memory.WritePointer(slots, header);
            memory.WritePointer(slots + size, header + size);
            memory.WritePointer(slots + 2 * size, header + 2 * size);
            memory.WritePointer(record, slots);
        }

        [Fact]
        public void TransferRequestNeedsTemplateRecordsAndAPlayerNotAlreadyMoving()
        {
            var (memory, game) = OpenGame();
            var table = new GameIdTable();
            var moving = new Player((Address)0x1000, game) { CurrentAbility = 150, PotentialAbility = 170, Height = 180 };
            memory.WriteInt32(42, moving.Address);
            memory.WriteInt32(42, moving.Address + table.lrh.dax);
            var free = new Player((Address)0x2000, game);
            var team = new Team((Address)0x3000, game);
            game.mez = new List<Player> { moving, free };
            game.mff = new ObjectMemoryList<TransferInfo>(Address.Zero, 0, game);
            game.mfg = new ObjectMemoryList<TransferDate>(Address.Zero, 0, game);

            var error = Assert.Throws<RuleException>(() => new TransferRequest(free, team).CanExecute());
            Assert.Equal("Cannot create new transfer", error.Message);

            // One accepted transfer of the moving player, with its date.
            Address info = 0x4000, date = 0x4100;
            memory.WritePointer(moving.Address + table.Player_LongTermInjuryBuildOffsets.None, info + table.Transfers.PersonAddress);
            memory.WriteByte((byte)TransferStage.CONTRACT_ACCEPTED, info + table.Transfers.strStatus);
            memory.WritePointer(moving.RecordAddress, date + table.TransferPlayer.PlayerId);
            WriteList(memory, 0x5000, info);
            WriteList(memory, 0x5100, date);
            game.mff = new ObjectMemoryList<TransferInfo>((Address)0x5000, 0, game);
            game.mfg = new ObjectMemoryList<TransferDate>((Address)0x5100, 0, game);

            Assert.True(new TransferRequest(free, team).CanExecute());
            error = Assert.Throws<RuleException>(() => new TransferRequest(moving, team).CanExecute());
            Assert.Equal("Cannot create new transfer, player is already being transfered", error.Message);
        }

        [Fact]
        public void PlayerTransferPutsThePlayerAndHisContractInTheNewTeam()
        {
            var (memory, game) = OpenGame();
            var table = new GameIdTable();
            var player = new Player((Address)0x1000, game);
            Team oldTeam = new Team((Address)0x3000, game), newTeam = new Team((Address)0x3400, game);
            Address contract = 0x2000, oldClub = 0x3800;
            player.ContractAddress = contract;
            memory.WritePointer(oldTeam.Address, contract + table.lqo.cjz);
            player.TeamAddress = oldTeam.Address;
            memory.WritePointer(oldClub, oldTeam.Address + table.Team.Club);

            new PlayerTransfer(player, newTeam).ShowNotReadyMessage();

            Assert.Equal(newTeam.Address, player.Contract.TeamPointer);
            Assert.Contains(player, newTeam.Players);
            Assert.Equal(oldClub, player.PreviousClub.Address);
        }

        [Fact]
        public void PlayerWithoutContractIsNotMovedWithoutTheGamesContractPool()
        {
            var (memory, game) = OpenGame();
            var player = new Player((Address)0x1000, game);
            var newTeam = new Team((Address)0x3400, game);

            var error = Assert.Throws<RuleException>(() => new PlayerTransfer(player, newTeam).ShowNotReadyMessage());
            Assert.Equal("Cannot create new contract", error.Message);
            Assert.Equal(Address.Zero, player.TeamAddress);
        }

        [Fact]
        public void TransferValidatorRefusesANewDateUnderAWeekAwayOrASecondPlayersTransfer()
        {
            var (memory, game) = OpenGame();
            var table = new GameIdTable();
            GameSession.SetGame(game);
            Address info = 0x4000, date = 0x4100;
            var transferDate = new TransferDate(date, game) { Date = new DateTime(2024, 8, 1) };
            var transferInfo = new TransferInfo(info, game);

            Assert.True(new TransferValidator(transferInfo, transferDate, null, null, null, new DateTime(2024, 7, 8)).ValidateFields());
            var error = Assert.Throws<RuleException>(() => new TransferValidator(transferInfo, transferDate, null, null, null, new DateTime(2024, 7, 7)).ValidateFields());
            Assert.StartsWith("The closest transfer date you can set for this transfer is", error.Message);

            // Another player who already has a future contract: an offer at status 2 with a contract.
            var other = new Player((Address)0x1000, game);
            Address offer = 0x4200;
            memory.WriteByte(2, offer + FieldOffsets2.OfferLayout.OfferStatus);
            memory.WritePointer(0x2000, offer + FieldOffsets2.OfferLayout.Contract);
            WriteList(memory, other.RecordAddress + table.lrd.cyp.cxr(other), 0x5000, offer);

            error = Assert.Throws<RuleException>(() => new TransferValidator(transferInfo, transferDate, other, null, null, null).ValidateFields());
            Assert.Equal("Both players already have a future transfer", error.Message);
        }

        /// <summary>
        /// A transfer's player, set and read back in both generations, is the same player.
        /// </summary>
        [Fact]
        public void ATransfersPlayerReadsBackAsThePlayerItWasSetTo()
        {
            var (memory, game) = OpenGame();
            var player = new Player((Address)0x1000, game) { CurrentAbility = 150, PotentialAbility = 170, Height = 180 };
            memory.WriteInt32(42, player.Address);
            memory.WriteInt32(42, player.Address + new GameIdTable().lrh.dax);

            var info = new TransferInfo((Address)0x4000, game) { Player = player };
            var date = new TransferDate((Address)0x4100, game) { Player = player };

            Assert.Equal(player.Address, info.Player.Address);
            Assert.Equal(player.Address, date.Player.Address);
        }
    }
}
