using System.ComponentModel;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.GameObjects.Relations.Common;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.GameObjects.Relations.Persons;
using Norvatec.Framework.GameObjects.Managers;
using Norvatec.Framework.GameObjects.Transfers;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    /// <summary>
    /// The newer game objects over a memory image laid out with the same offset tables.
    /// </summary>
    public class NewerObjectTests
    {
        private static readonly DateTime Today = new DateTime(2024, 7, 1);

        [Fact]
        public void SettledStatusLastsTheStoredDaysFromTheGameDate()
        {
            var memory = new ArrayMemory(256);
            memory.WriteInt16(30, (Address)(64 + FieldOffsets2.RelationOffsets.NumberOrReason));
            var relation = new SettledStatusRelation((Address)64, Game(memory));

            Assert.Equal(Today.AddDays(30), relation.UntilDate);

            relation.UntilDate = Today.AddDays(-5);
            Assert.Equal((short)-5, memory.ReadInt16((Address)(64 + FieldOffsets2.RelationOffsets.NumberOrReason)));
        }

        [Fact]
        public void ResetWritesTheKindAndKeepsThePerson()
        {
            var memory = new ArrayMemory(256);
            var relation = new DislikePersonRelation((Address)64, Game(memory)) { ObjectAddress = (Address)200, Level = 7 };

            relation.ApplyConversion();

            Assert.Equal((byte)RelationType.DeslikesPerson, memory.ReadByte((Address)(64 + FieldOffsets2.RelationOffsets.RelationType)));
            Assert.Equal((Address)200, relation.ObjectAddress);
            Assert.Equal((byte)1, relation.Level);

            // A record that links to nothing takes its kind and loses the old record's number.
            memory.WriteInt16(30, (Address)(64 + FieldOffsets2.RelationOffsets.NumberOrReason));
            new InternationalWithdrawalRelation((Address)64, Game(memory)).ApplyConversion();

            Assert.Equal((byte)RelationType.InternationalWithdrawal, memory.ReadByte((Address)(64 + FieldOffsets2.RelationOffsets.RelationType)));
            Assert.Equal((short)0, memory.ReadInt16((Address)(64 + FieldOffsets2.RelationOffsets.NumberOrReason)));
        }

        [Fact]
        public void RelationFactoryMakesTheRelationOfTheStoredKind()
        {
            var memory = new ArrayMemory(256);
            var context = Game(memory);
            var type = (Address)(64 + FieldOffsets2.RelationOffsets.RelationType);
            memory.WriteInt32((int)RelationType.LikesPerson, type);

            Assert.IsType<Norvatec.Framework.GameObjects.LikePersonRelation>(Norvatec.Framework.GameObjects.Relations.RelationsFactory.CreateInstance((Address)64, context));

            // A code with no class of its own gives a relation that keeps the stored code.
            memory.WriteInt32(0x99, type);
            var unknown = Norvatec.Framework.GameObjects.Relations.RelationsFactory.CreateInstance((Address)64, context);
            Assert.IsType<Norvatec.Framework.GameObjects.UnknownTypeRelation>(unknown);
            Assert.Equal((RelationType)0x99, unknown.Type);
        }

        [Fact]
        public void FixtureResultReadsSignedGoals()
        {
            var memory = new ArrayMemory(256);
            var result = new FixtureResult((Address)16, Game(memory)) { HomeTeamGoals = 3, AwayTeamGoals = -1 };

            Assert.Equal((sbyte)3, result.HomeTeamGoals);
            Assert.Equal((byte)255, memory.ReadByte((Address)(16 + 104)));
        }

        [Fact]
        public void ContractKeepsItsDatesAndWage()
        {
            var memory = new ArrayMemory(256);
            memory.WriteDate(new DateTime(2025, 6, 30), (Address)(64 + Norvatec.Framework.GameObjects.BaseObject.Cc.EXPIRY_DATE));
            var contract = new FullContract((Address)64, Game(memory)) { WagePerWeek = 5000 };

            Assert.Equal(11, contract.MonthsLeft);
            contract.ContractExpiryDate = new DateTime(2026, 6, 30);
            Assert.Equal(23, contract.MonthsLeft);
            Assert.Equal(5000L, contract.WagePerWeek);

            // A year before 1980 (other than the empty 1900) is refused.
            contract.ContractExpiryDate = new DateTime(1975, 1, 1);
            Assert.Equal(new DateTime(2026, 6, 30), contract.ContractExpiryDate);
        }

        [Fact]
        public void CupStageListsItsTeamsBySlotAndSwapsThem()
        {
            var memory = new ArrayMemory(512);
            int pointer = memory.PointerSize;
            memory.WritePointer((Address)200, (Address)(64 + GameStructure.CupStage.Teams));
            memory.WritePointer((Address)300, (Address)200);
            memory.WriteInt32(3, (Address)(200 + pointer));
            memory.WritePointer((Address)400, (Address)300);
            memory.WritePointer((Address)440, (Address)(300 + 2 * pointer));
            var stage = new CupStage((Address)64, Game(memory));

            Assert.Equal(new[] { (Address)400, (Address)440 }, stage.Teams.Select(t => t.MemoryAddress));
            Assert.Null(stage.TeamsByIndex[1].Team);

            var context = Game(memory);
            Assert.True(stage.SwapTeams(new Norvatec.Framework.GameObjects.Team((Address)400, context), new Norvatec.Framework.GameObjects.Team((Address)440, context)));
            Assert.Equal((Address)440, memory.ReadPointer((Address)300));
            Assert.Equal((Address)400, memory.ReadPointer((Address)(300 + 2 * pointer)));
        }

        [Fact]
        public void BasicFinancesReadAndWriteTheStoredBalance()
        {
            var memory = new ArrayMemory(256);
            var balance = (Address)(64 + Norvatec.Framework.GameObjects.BaseObject.BasicFinancesOffset.Balance);
            memory.WriteInt64(1000000, balance);
            var finances = new Norvatec.Framework.GameObjects.BasicFinances((Address)64, Game(memory));

            // The stored amount is in the game's base currency; the balance is in the user's.
            long shown = finances.Balance;
            Assert.Equal((long)Math.Round(1000000 * AppPaths.Current.Currency.Value), shown);
            memory.WriteInt64(0, balance);
            finances.Balance = shown;
            Assert.Equal(1000000L, memory.ReadInt64(balance));
        }

        [Fact]
        public void FinancesFactoryTellsFullFinancesByTheRecordAfterThem()
        {
            int size = Norvatec.Framework.GameObjects.BaseObject.GameData.Offsets.IncomeStatement.ObjectSize;
            var memory = new ArrayMemory(64 + 2 * size + 512);
            var context = Game(memory);
            var record = (Address)(64 + size);
            memory.WritePointer((Address)0x180, record);

            Assert.IsType<Norvatec.Framework.GameObjects.BasicFinances>(Norvatec.Framework.GameObjects.FinancesFactory.CreateInstance(record, context));

            // An income statement of another class after the record marks it as full finances.
            memory.WritePointer((Address)0x1C0, record + size);
            Assert.IsType<Norvatec.Framework.GameObjects.Finances>(Norvatec.Framework.GameObjects.FinancesFactory.CreateInstance(record, context));
        }

        [Fact]
        public void ConfirmedTransfersPairThePersonsDatesWithTheirConfirmedOffers()
        {
            var memory = new ArrayMemory(2048);
            int p = memory.PointerSize;
            var manager = (Address)0x40;
            var offerClass = (Address)0x400;
            memory.WritePointer((Address)0x420, offerClass - p);
            memory.WriteInt32(0x440, (Address)(0x420 + 12));
            memory.WriteInt32(0x420, (Address)(0x420 + 20));
            memory.WriteBytes(System.Text.Encoding.ASCII.GetBytes(".?AVFULL_TRANSFER_OFFER@@"), (Address)(0x440 + 2 * p));

            // Two offers: transfer 5 confirmed, transfer 6 still negotiated.
            memory.WritePointer((Address)0x100, (Address)(manager + TransferManager.TransferOffersIndex));
            memory.WritePointer((Address)(0x100 + 2 * p), (Address)(manager + TransferManager.TransferOffersIndex + p));
            foreach (var (offer, id, status) in new[] { (0x200, 5, TransferOfferStatus.Confirmed), (0x280, 6, TransferOfferStatus.NegotiatingOffer) })
            {
                memory.WritePointer((Address)offer, (Address)(0x100 + (id - 5) * p));
                memory.WritePointer(offerClass, (Address)offer);
                memory.WriteInt32(id, (Address)(offer + StaticOffsets.Transfers.PlayerTransferOffer.Identifier));
                memory.WriteByte((byte)status, (Address)(offer + StaticOffsets.Transfers.TransferOffer.State));
            }

            // Dates of the person for transfers 5, 6 and 7 (which has no offer), and of another
            // person for transfer 5.
            var dates = new[] { (0x300, 0x600, 5), (0x340, 0x600, 6), (0x380, 0x600, 7), (0x3C0, 0x680, 5) };
            memory.WritePointer((Address)0x140, (Address)(manager + TransferManager.TranferDatesIndex));
            memory.WritePointer((Address)(0x140 + dates.Length * p), (Address)(manager + TransferManager.TranferDatesIndex + p));
            for (int index = 0; index < dates.Length; index++)
            {
                var (date, person, id) = dates[index];
                memory.WritePointer((Address)date, (Address)(0x140 + index * p));
                memory.WritePointer((Address)person, (Address)(date + StaticOffsets.Transfers.Date.Person));
                memory.WriteInt32(id, (Address)(date + StaticOffsets.Transfers.Date.TransferId));
            }

            var context = Game(memory);
            context.siz.saa.Transfers = manager;
            var general = FrameworkLog.GeneralLogger;
            FrameworkLog.GeneralLogger = new Norvatec.Framework.Logging.FmrteLogger(Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance);
            try
            {
                var transfers = context.TransferManager.GetConfirmedTransfers(new Norvatec.Framework.GameObjects.Person((Address)0x600, context)).ToList();

                var (confirmedOffer, transferDate) = Assert.Single(transfers);
                Assert.Equal((Address)0x200, confirmedOffer.MemoryAddress);
                Assert.Equal((Address)0x300, transferDate.MemoryAddress);
            }
            finally
            {
                FrameworkLog.GeneralLogger = general;
            }
        }

        /// <summary>The game context over a test memory image, on the test platform's date (Today).</summary>
        private static GameContext Game(MemoryAccessor memory) => new GameContext(new TestPlatform(memory), memory);
    }
}
