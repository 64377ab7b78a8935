using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using DordaNix.Controls;
using DordaNix.Pages;
using DordaNix.Views.Contracts;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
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
            builder.Image.WriteFlat(file);
            IGameEntity game = ((IViewModelHost)new ImageLoader(file)).LoadGame(new LaunchOptions());
            GameSession.SetGame(game);
            return game;
        }

        private static FileStream TempImage() =>
            new FileStream(Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, FileOptions.DeleteOnClose);

        /// <summary>
        /// The contracts list shows the player's current contract (a full contract record) and
        /// selects it; an edited wage is saved through the list and refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void ContractsListShowsTheCurrentContractAndASavedWageIsRefusedWithoutALicence()
        {
            using FileStream file = TempImage();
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
        /// finds its grid, and lists no transfers for a game that has none.
        /// </summary>
        [AvaloniaFact]
        public void FutureTransfersPageComesThroughTheMainWindowTemplateAndListsTheGamesTransfers()
        {
            using FileStream file = TempImage();
            IGameEntity game = LoadGame(file);
            var viewModel = new FutureTransfersPageViewModel(game);
            var window = new MainWindow();
            var host = new ContentControl { Content = viewModel };
            window.Content = host;
            window.Show();

            viewModel.LoadView();
            viewModel.ApplyFiltersCommand.Execute(null);

            var page = Assert.IsType<FutureTransfersPage>(host.Presenter.Child);
            Assert.NotNull(page.FindControl<FmrteDataGrid>("dataGrid"));
            Assert.Empty(viewModel.Items);
            Assert.False(viewModel.HasSelectedItem);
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

            using FileStream file = TempImage();
            var listed = new ContractsListViewModel(LoadGame(file).Players.Single());
            listed.LoadView();
            listed.SelectedIndex = -1;
            Assert.Equal(0, listed.SelectedIndex);
        }

        /// <summary>A smaller-transfers preset sets both reputation ranges to 0-4000 and shows not all transfers.</summary>
        [AvaloniaFact]
        public void TheSmallerTransfersPresetSetsItsFilters()
        {
            using FileStream file = TempImage();
            var viewModel = new FutureTransfersPageViewModel(LoadGame(file));
            viewModel.LoadView();
            Assert.True(viewModel.ShowAllTransfers);

            viewModel.ShowUnImportantTransfers = true;

            Assert.Equal((true, true, (short)4000, (short)4000, false), (viewModel.FilterByBuyerReputation, viewModel.FilterBySellerReputation,
                viewModel.MaximumBuyerReputation, viewModel.MaximumSellerReputation, viewModel.FilterByPlayableLeague.Value));
            Assert.False(viewModel.ShowAllTransfers);
        }
    }
}
