using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using DordaNix.Controls;
using DordaNix.Pages;
using DordaNix.Views.Contracts;
using DordaNix.Views.Persons;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.GameObjects.Transfers;
using Norvatec.Framework.GameObjects.Transfers.Offers;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.Contracts;
using Norvatec.Mvvm.ViewModels.FutureTransfers;

namespace DordaNix.Tests
{
    /// <summary>The contracts list and the future transfers page, on a game image read through the program's loader.</summary>
    public class Contracts21ScreenTests : IDisposable
    {
        public void Dispose() => GameSession.SetGame(null);

        private static IGameEntity LoadGame(FileStream file)
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | SWE | Sweden", "competition | PL | Premier Division | SWE",
                "club | HAR | Harbour Town | PL", "player | Ana | Lindqvist | SWE | HAR | 120 | 150 | 178"
            });
            IGameEntity game = GameImages.Load(builder, file);
            GameSession.SetGame(game);
            return game;
        }

        /// <summary>
        /// The contracts list shows the player's current contract (a full contract record) and
        /// selects it; an edited wage is saved through the list and refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void ContractsListShowsTheCurrentContractAndASavedWageIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single();
            var viewModel = new ContractsListViewModel(ana);
            var window = new Window { Content = new ContractsListView { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();

            var contract = Assert.IsType<PlayerContractViewModel>(Assert.Single(viewModel.Contracts));
            Assert.Same(contract, viewModel.SelectedItem);
            long wage = ((FullContract)ana.Contract).WagePerWeek;
            contract.Wages = wage + 1000;
            viewModel.SaveViewChanges();
            Assert.Equal(wage, ((FullContract)ana.Contract).WagePerWeek);
            window.Close();
        }

        /// <summary>
        /// The future transfers page opens from the main window's template for its view model,
        /// finds its grid, and lists a transfer line of the stand-in game with its player, clubs,
        /// fee and date; the player's own transfer reads it too.
        /// </summary>
        [AvaloniaFact]
        public void FutureTransfersPageComesThroughTheMainWindowTemplateAndListsTheGamesTransfers()
        {
            FrameworkLog.Initialize(false);
            using FileStream file = GameImages.TempImage();
            IGameEntity game = GameImages.Load(new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | ENG | England", "competition | PL | Premier Division | ENG",
                "club | HAR | Harbour Town | PL", "club | RIV | Riverside Athletic | PL",
                "player | Tom | Hargreaves | ENG | HAR | 95 | 110 | 185", "transfer | Tom | Hargreaves | RIV | 2500000 | 2025-01-01"
            }), file);
            GameSession.SetGame(game);
            Player tom = game.Players.Single();
            var viewModel = new FutureTransfersPageViewModel(game);
            var window = new MainWindow();
            var host = new ContentControl { Content = viewModel };
            window.Content = host;
            window.Show();

            viewModel.LoadView();
            Assert.Single(viewModel.Items);
            viewModel.ApplyFiltersCommand.Execute(null);

            var page = Assert.IsType<FutureTransfersPage>(host.Presenter.Child);
            Assert.NotNull(page.FindControl<FmrteDataGrid>("dataGrid"));
            FutureTransferViewModel transfer = Assert.Single(viewModel.Items);
            Assert.Equal((tom.RecordAddress, CurrencyConverter.ConvertToLocalAmount(2500000), new DateTime(2025, 1, 1)),
                (transfer.Player.RecordAddress, transfer.Value, transfer.TransferDate));
            Assert.Equal(("Harbour Town", "Riverside Athletic"), (transfer.SellerTeam, transfer.BuyerTeam));
            Assert.True(tom.Transfer.IsValid());
            Assert.Equal(transfer.OfferId, tom.Transfer.Details.TransferId);
            window.Close();
        }

        /// <summary>A negative selected index becomes the first contract while any is listed, and stays otherwise.</summary>
        [AvaloniaFact]
        public void ANegativeSelectedIndexFallsBackToTheFirstContract()
        {
            var empty = new ContractsListViewModel(null);
            empty.LoadView();
            empty.SelectedIndex = -1;
            Assert.Equal(-1, empty.SelectedIndex);

            using FileStream file = GameImages.TempImage();
            var listed = new ContractsListViewModel(LoadGame(file).Players.Single());
            listed.LoadView();
            listed.SelectedIndex = -1;
            Assert.Equal(0, listed.SelectedIndex);
        }

        /// <summary>A smaller-transfers preset sets both reputation ranges to 0-4000 and shows not all transfers.</summary>
        [AvaloniaFact]
        public void TheSmallerTransfersPresetSetsItsFilters()
        {
            using FileStream file = GameImages.TempImage();
            var viewModel = new FutureTransfersPageViewModel(LoadGame(file));
            viewModel.LoadView();
            Assert.True(viewModel.ShowAllTransfers);

            viewModel.ShowUnImportantTransfers = true;

            Assert.Equal((true, true, (short)4000, (short)4000, false), (viewModel.FilterByBuyerReputation, viewModel.FilterBySellerReputation,
                viewModel.MaximumBuyerReputation, viewModel.MaximumSellerReputation, viewModel.FilterByPlayableLeague.Value));
            Assert.False(viewModel.ShowAllTransfers);
        }

        /// <summary>The unhappiness panel of a contract without motives lists none, and adding one adds nothing while no motive in the game can serve as its copy.</summary>
        [AvaloniaFact]
        public void UnhappinessPanelListsNoMotivesAndAddsNoneWithoutOneToCopy()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single();
            var viewModel = new UnhappinessViewModel((FullContract)ana.Contract);
            var window = new Window { Content = new UnhappinessView { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();
            Assert.False(viewModel.HasUnhappinessMotives);
            viewModel.AddUnhappinessMotiveCommand.Execute(null);
            Assert.Empty(viewModel.ActiveUnhappinessMotives);
            window.Close();
        }

        /// <summary>The relations tab shows a card for each relation of the player, with the fields of its kind.</summary>
        [AvaloniaFact]
        public void RelationsTabShowsACardForEachRelationOfThePlayer()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var player = new Player((Address)0x1000, new GameContext(new TestPlatform(memory), memory));
            var table = new GameIdTable();
            Address information = 0x2000, header = information + (int)table.PersonInformationFields.Relations, first = 0x3000;
            memory.WritePointer(information, player.RecordAddress + table.PersonFields.Information.Resolve(player));
            memory.WritePointer(first, header);
            memory.WritePointer(first + 2 * 40, header + memory.PointerSize);
            memory.WriteByte((byte)Norvatec.Framework.GameObjects.Relations.Enums.RelationType.LikesClub, first + table.RelationOffsets.DataType);
            memory.WriteByte((byte)Norvatec.Framework.GameObjects.Relations.Enums.RelationType.DeslikesPerson, first + 40 + table.RelationOffsets.DataType);
            var viewModel = new Norvatec.Mvvm.ViewModels.Relations.RelationsViewModel(player);
            var window = new Window { Content = new DordaNix.Views.Relations.RelationsView { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
            Assert.Equal(2, Avalonia.VisualTree.VisualExtensions.GetVisualDescendants(window).OfType<DordaNix.Views.Relations.RelationItemView>().Count());
            Assert.True(viewModel.Items[1].ShowIsPermanent);
            window.Close();
        }

        /// <summary>The relation kind editor shows the fields of the relation's kind, saves only what was edited, and a forced save writes every field.</summary>
        [Fact]
        public void RelationKindLoadsItsFieldsAndSavesTheEditedOnes()
        {
            var memory = new ArrayMemory(256);
            var relation = new Norvatec.Framework.GameObjects.Relations.Common.DislikePersonRelation((Address)64, new GameContext(new TestPlatform(memory), memory))
                { Level = 7, Permanent = Norvatec.Framework.GameObjects.Relations.Enums.RelationPermanent.Permanent };
            var kind = new Norvatec.Mvvm.ViewModels.Relations.Types.GenericRelationTypeViewModel(relation, Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType.Person);
            kind.Load();
            Assert.True(kind.ShowValue && kind.ShowIsPermanent && kind.ShowObjectName && !kind.ShowReason);
            Assert.Equal((int?)7, kind.Value);
            Assert.True(kind.IsPermanent);

            kind.Value = 3;
            relation.Permanent = Norvatec.Framework.GameObjects.Relations.Enums.RelationPermanent.None;
            kind.Save(relation, false);
            Assert.Equal((byte)3, relation.Level);
            Assert.Equal(Norvatec.Framework.GameObjects.Relations.Enums.RelationPermanent.None, relation.Permanent);

            kind.Save(relation, true);
            Assert.Equal(Norvatec.Framework.GameObjects.Relations.Enums.RelationPermanent.Permanent, relation.Permanent);
        }

        /// <summary>A contract's clause that is saved without edits keeps the number it holds.</summary>
        [Fact]
        public void AClauseSavedWithoutEditsKeepsItsNumber()
        {
            var memory = new ArrayMemory(256);
            var clause = new BonusAndClause((Address)64, new GameContext(new TestPlatform(memory), memory)) { Type = BonusAndClauseType.YearlyWageRise, Number = 10 };
            new Norvatec.Mvvm.ViewModels.Contracts.ContractClausuleViewModel(clause).SaveViewChanges();
            Assert.Equal((short)10, clause.Number);
        }

        /// <summary>A relation with a reason lists the reasons of its kind and selects the stored one.</summary>
        [Fact]
        public void RelationKindListsTheReasonsOfItsKind()
        {
            var memory = new ArrayMemory(256);
            var relation = new Norvatec.Framework.GameObjects.Relations.Countries.RivalNationRelation((Address)64, new GameContext(new TestPlatform(memory), memory)) { Reason = 2 };
            var kind = new Norvatec.Mvvm.ViewModels.Relations.Types.GenericRelationTypeViewModel(relation, Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType.Country);
            kind.Load();
            Assert.True(kind.ShowReason);
            Assert.Equal(Enum.GetValues<Norvatec.Framework.GameObjects.Relations.Enums.RivalClubsReasons>().Cast<object>(), kind.ReasonTypes);
            Assert.Equal(Norvatec.Framework.GameObjects.Relations.Enums.RivalClubsReasons.Competitive, kind.SelectedReason);
        }

        /// <summary>
        /// The bonuses and clauses of a loaded player's contract: none listed, adding allowed in the
        /// full game, and adding a bonus adds none while no bonus in the game can serve as its copy.
        /// </summary>
        [AvaloniaFact]
        public void BonusesAndClausesOfALoadedContractListNoneAndAddNoneWithoutOneToCopy()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single();
            var contract = (FullContract)ana.Contract;
            var viewModel = new BonusAndClausesViewModel(new PlayerContractViewModel(ana, contract, false), contract);
            var window = new Window { Content = new BonusAndClausesView { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();
            Assert.True(viewModel.CanAddOrRemove);
            Assert.Empty(viewModel.Bonus);
            Assert.Empty(viewModel.Clauses);
            Assert.Empty(viewModel.CompetitionBonuses);
            viewModel.AddBonusCommand.Execute(null);
            Assert.Empty(viewModel.Bonus);
            window.Close();
        }

        /// <summary>
        /// Bonuses and clauses share the contract's list and are split by kind; a bonus is added as a
        /// copy of the contract's own (its whole memory block), and after a removal the entry at the
        /// removed index, or else the one before it, is selected.
        /// </summary>
        [Fact]
        public void ABonusIsAddedAsACopyAndAfterARemovalTheOneBeforeIsSelected()
        {
            var memory = new ArrayMemory(1 << 12);
            memory.Target.Is32Bit = false;
            var contract = new FullContract((Address)0x100, new GameContext(new TestPlatform(memory), memory));
            Address header = 0x100 + BaseObject.Cc.BONUS_LISTPTR, pointers = 0x300;
            var records = new[] { (0x400, BonusAndClauseType.YearlyWageRise), (0x440, BonusAndClauseType.GoalBonus) };
            for (int index = 0; index < records.Length; index++)
            {
                var (record, type) = records[index];
                memory.WriteInt32(16, (Address)(record - 4));
                memory.WritePointer((Address)BaseObject.Bacc.VTABLE, (Address)record);
                memory.WriteInt16((short)type, (Address)(record + FieldOffsets2.BonusAndClauseOffsets.bonusAndClauseType));
                memory.WritePointer((Address)record, pointers + index * 8);
            }
            memory.WritePointer(pointers, header);
            memory.WritePointer(pointers + 16, header + 8);
            memory.WritePointer(pointers + 16, header + 16);
            var viewModel = new BonusAndClausesViewModel(new ContractViewModel(contract), contract);
            viewModel.LoadView();
            Assert.Equal(BonusAndClauseType.YearlyWageRise, Assert.Single(viewModel.Clauses).Type);

            viewModel.AddBonusCommand.Execute(null);
            Assert.Equal(new[] { BonusAndClauseType.GoalBonus, BonusAndClauseType.GoalBonus }, viewModel.Bonus.Select(b => b.Type));
            Assert.NotEqual(viewModel.Bonus[0].Bonus.Address, viewModel.Bonus[1].Bonus.Address);

            viewModel.SelectedBonus = viewModel.Bonus[1];
            viewModel.RemoveBonusCommand.Execute(null);
            Assert.Same(Assert.Single(viewModel.Bonus), viewModel.SelectedBonus);
            Assert.Equal((Address)0x440, viewModel.SelectedBonus.Bonus.Address);
        }

        /// <summary>The future transfers list of a loaded player without transfers shows none and selects none.</summary>
        [AvaloniaFact]
        public void FutureTransfersListOfALoadedPlayerWithoutTransfersShowsNone()
        {
            using FileStream file = GameImages.TempImage();
            Player ana = LoadGame(file).Players.Single();
            var viewModel = new FutureTransfersListViewModel(ana);
            var window = new Window { Content = new FutureTransfersListView { DataContext = viewModel } };
            window.Show();

            viewModel.LoadView();
            Assert.Empty(viewModel.Items);
            Assert.Null(viewModel.SelectedItem);
            Assert.False(viewModel.HasMultipleItems);
            Assert.Equal(string.Empty, viewModel.SaveViewChanges());
            window.Close();
        }

        /// <summary>
        /// A confirmed offer of the newer form shows its id, type and date, and a saved fee is written
        /// into the offer.
        /// </summary>
        [Fact]
        public void AFutureTransferOfTheNewerFormShowsItsOfferAndSavesItsFee()
        {
            var memory = new ArrayMemory(1 << 12);
            var context = new GameContext(new TestPlatform(memory), memory);
            context.mfb = new System.Collections.Generic.List<Team> { new Team(Address.Zero, context) };
            Address offerAddress = 0x200, dateAddress = 0x300;
            memory.WriteInt32(5, offerAddress + StaticOffsets.Transfers.PlayerTransferOffer.Identifier);
            memory.WriteInt32(5, dateAddress + StaticOffsets.Transfers.Date.TransferId);
            var date = new TransferDate(dateAddress, context) { Date = new DateTime(2024, 8, 20) };
            var transfer = new FutureTransferViewModel(new FullTransferOffer(offerAddress, context), date);

            Assert.Equal((5, TransferType.TransferOffer, new DateTime(2024, 8, 20)), (transfer.OfferId, transfer.TransferType, transfer.TransferDate));
            transfer.Value = 1000;
            transfer.SaveViewChanges();
            Assert.Equal(1000, new FullTransferOffer(offerAddress, context).Value);
        }

        /// <summary>
        /// A relation line of the stand-in game loads through the loader: the person's relations
        /// tab lists the relation with its kind and the club it names.
        /// </summary>
        [AvaloniaFact]
        public void AStandInGameRelationIsListedWithItsKindAndClub()
        {
            FrameworkLog.Initialize(false);
            using FileStream file = GameImages.TempImage();
            IGameEntity game = GameImages.Load(new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | NGA | Nigeria", "competition | PL | Premier Division | NGA",
                "club | HAR | Harbour Town | PL", "club | RIV | Riverside Athletic | PL",
                "player | Samuel | Eze | NGA | RIV | 140 | 160 | 181", "relation | Samuel | Eze | LikesClub | HAR"
            }), file);
            GameSession.SetGame(game);
            var viewModel = new Norvatec.Mvvm.ViewModels.Relations.RelationsViewModel(game.Players.Single());

            viewModel.LoadView();

            var relation = Assert.Single(viewModel.Items);
            Assert.Equal((RelationSubType.LikesClub, "Harbour Town"), (relation.SelectedType, relation.ObjectName));
        }
    }
}
