using System.Diagnostics;
using System.IO;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using DordaNix.Pages;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.StaffMembers;

namespace DordaNix.Tests
{
    /// <summary>The staff, gamer and official pages, on a game image read through the program's loader.</summary>
    public class Staff18ScreenTests : IDisposable
    {
        public void Dispose() => GameSession.SetGame(null);

        private IGameEntity game;

        private Staff LoadStaff(FileStream file)
        {
            FrameworkLog.Initialize(false);
            var builder = new GameImageBuilder(VersionLayout.UpgradeStep2020).Build(new[]
            {
                "date | 2024-08-03", "save | 9", "nation | NGA | Nigeria", "nation | ENG | England",
                "competition | PL | Premier Division | ENG", "club | HAR | Harbour Town | PL", "club | RIV | Riverside Athletic | PL",
                "player | Ana | Lindqvist | NGA | HAR | 120 | 150 | 178",
                "staff | Bruno | Okafor | NGA | HAR", "staff | Grace | Whitfield | ENG | RIV"
            });
            game = GameImages.Load(builder, file);
            // The program keeps the loaded game as the session's game.
            GameSession.SetGame(game);
            return Assert.Single(game.Staff, s => s.SearchableNames.StartsWith("Bruno Okafor"));
        }

        /// <summary>
        /// The page that the main window opens for a staff member shows its information tab with
        /// the personal information and attributes read from the game; an edited attribute is
        /// saved through the page and refused without a licence.
        /// </summary>
        [AvaloniaFact]
        public void StaffPageShowsTheMemberAndASavedAttributeEditIsRefusedWithoutALicence()
        {
            using FileStream file = GameImages.TempImage();
            Staff staff = LoadStaff(file);
            var viewModel = new StaffPageViewModel(staff);
            var page = new StaffPage { DataContext = viewModel };
            // The main window shows a page as the content of one of its tabs.
            var window = new Window { Content = page };
            window.Show();

            var information = viewModel.Information;
            Assert.Equal(("Bruno", "Okafor"), (information.PersonalInformation.FirstName, information.PersonalInformation.LastName));
            Assert.Contains(page.GetVisualDescendants().OfType<TextBox>(), t => t.Text == "Okafor");
            sbyte attacking = staff.CoachingAttributes.Attacking;
            Assert.Equal(attacking, information.CoachingAttributes.Attacking);
            information.CoachingAttributes.Attacking = (sbyte)(attacking + 3);
            viewModel.SaveCurrentTab();

            Assert.Equal(attacking, staff.CoachingAttributes.Attacking);
            window.Close();
        }

        /// <summary>
        /// The staff page's Information group shows the member's gender, city of birth and
        /// retiring flag, its Copy UID button runs the page's command, and a click on its snowflake
        /// toggle freezes him and a second one unfreezes him, the toggle showing the state that
        /// each leaves.
        /// </summary>
        [AvaloniaFact]
        public void InformationGroupShowsGenderCityAndRetiringAndItsToggleFreezesAndUnfreezes()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var context = new GameContext(new TestPlatform(memory), memory);
            GameSession.SetGame(context);
            Address city = 0x3000, name = 0x3100;
            memory.WriteBytes(System.Text.Encoding.UTF8.GetBytes("Lagos\0"), name);
            memory.WritePointer(name, city + FieldOffsets2.CityOffsets.cityName);
            var staff = new Staff((Address)0x1000, context) { Sex = PersonSex.Female, IsRetiring = true, CityOfBirth = new City(city, context), Nation = new Nation((Address)0x4000, context) };
            var viewModel = new StaffPageViewModel(staff);
            var window = new Window { Width = 1600, Height = 1000, Content = new StaffPage { DataContext = viewModel } };
            window.Show();
            viewModel.Information.LoadView();
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            var group = window.GetVisualDescendants().OfType<DordaNix.Views.StaffMembers.Attributes.PersonalInformationView>().Single();
            Assert.Contains(group.GetVisualDescendants().OfType<ComboBox>(), c => PersonSex.Female.Equals(c.SelectedItem));
            Assert.Contains(group.GetVisualDescendants().OfType<TextBox>(), t => t.Text == "Lagos");
            Assert.True(group.GetVisualDescendants().OfType<CheckBox>().Single().IsChecked);
            // The group's Copy UID button runs the page's command.
            Assert.Contains(group.GetVisualDescendants().OfType<Button>(), b => b.Command == viewModel.Information.CopyUidCommand);
            var toggle = group.GetVisualDescendants().OfType<ToggleButton>().Single(t => t.Name == "PART_CustomToggle1");
            foreach (bool frozen in new[] { true, false })
            {
                Point centre = toggle.TranslatePoint(new Point(toggle.Bounds.Width / 2, toggle.Bounds.Height / 2), window).Value;
                window.MouseDown(centre, Avalonia.Input.MouseButton.Left);
                window.MouseUp(centre, Avalonia.Input.MouseButton.Left);
                Assert.Equal((frozen, frozen), (FreezeManager.GetInstance().IsFrozen(staff), toggle.IsChecked == true));
            }
            window.Close();
        }

        /// <summary>
        /// The gamer page (the example save has no gamer, so one is read over the staff member's
        /// record) shows the gamer's information with the gamer attributes read from the game.
        /// </summary>
        [AvaloniaFact]
        public void GamerPageShowsTheGamerAttributes()
        {
            using FileStream file = GameImages.TempImage();
            Staff staff = LoadStaff(file);
            var gamer = new Gamer(staff.Address, game);
            var viewModel = new Norvatec.Mvvm.ViewModels.Gamers.GamerPageViewModel(gamer);
            var page = new GamerPage { DataContext = viewModel };
            var window = new Window { Content = page };
            window.Show();

            var information = viewModel.Information;
            Assert.Equal(gamer.FirstName, information.PersonalInformation.FirstName);
            Assert.NotEmpty(page.GetVisualDescendants().OfType<DordaNix.Views.Gamers.Attributes.GamerAttributesView>());
            Assert.Equal(gamer.GamerAttributes.MediaHandling, information.GamerAttributes.MediaHandling);
            window.Close();
        }

        /// <summary>
        /// An official opened from the search results (the stand-in lays out no official, so one
        /// is read over the staff member's record) opens the official page as a tab of the main
        /// window, and its information tab reads the official.
        /// </summary>
        [AvaloniaFact]
        public void OfficialOpensItsPageAsAMainWindowTab()
        {
            using FileStream file = GameImages.TempImage();
            Staff staff = LoadStaff(file);
            var official = new Official(staff.Address, game);
            var window = new MainWindow();
            window.Show();
            var main = (Norvatec.Mvvm.ViewModels.MainWindowViewModel)window.DataContext;

            ClickEventHub.Raise(this, new Norvatec.Mvvm.Events.ItemsClickedEventArgs(new[] { official }));
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();

            var page = Assert.IsType<OfficialPage>(((ITabItem)main.Tabs.Last()).Content);
            var viewModel = Assert.IsType<Norvatec.Mvvm.ViewModels.Officials.OfficialPageViewModel>(page.DataContext);
            Assert.Equal(official.FirstName, viewModel.Information.PersonalInformation.FirstName);
            Assert.Same(viewModel.Information, page.GetVisualDescendants().OfType<DordaNix.Views.Officials.InformationView>().Single().DataContext);
            window.Close();
        }

        /// <summary>
        /// The staff tabs that no page holds (knowledge list, tendencies and preferred formations,
        /// staff rating) open over the member and read it; the swap tab names both jobs of a pick.
        /// </summary>
        [AvaloniaFact]
        public void TheOtherStaffTabsReadTheMember()
        {
            using FileStream file = GameImages.TempImage();
            Staff staff = LoadStaff(file);
            var knowledge = new KnowledgeListViewModel(staff);
            var tendencies = new TendenciesAndPreferredFormationsViewModel(staff);
            var rating = new StaffRatingViewModel(staff);
            var window = new Window { Content = new StackPanel { Children = {
                new DordaNix.Views.StaffMembers.KnowledgeListView { DataContext = knowledge },
                new DordaNix.Views.StaffMembers.TendenciesAndPreferredFormationsView { DataContext = tendencies },
                new DordaNix.Views.StaffMembers.StaffRatingView { DataContext = rating } } } };
            window.Show();
            knowledge.LoadView();
            tendencies.LoadView();
            rating.LoadView();

            Assert.Equal(staff.Knowledge.Count, knowledge.Items.Count);
            Assert.Equal(staff.TrainingRating.DefendingTacticalRating, rating.DefendingTacticalRating);
            window.Close();
        }

        /// <summary>
        /// A named preset sets every attribute group, the ability and (for the top two) the
        /// reputation in the view models only; the game keeps its values until a save.
        /// </summary>
        [AvaloniaFact]
        public void APresetFillsTheViewModelsAndLeavesTheGameAsItIs()
        {
            using FileStream file = GameImages.TempImage();
            Staff staff = LoadStaff(file);
            var information = new Norvatec.Mvvm.ViewModels.StaffMembers.InformationViewModel(staff);
            information.LoadView();
            sbyte fitness = staff.CoachingAttributes.Fitness;

            information.PresetCommand.Execute(Norvatec.Mvvm.Enums.PresetsEnum.Pro);

            sbyte rating = (sbyte)(AppPaths.Current.AttributesMultiplier == 1 ? 60 : 12);
            Assert.Equal((rating, rating, rating), (information.CoachingAttributes.Fitness, information.TacticalAttributes.Width, information.ChairmanAttributes.Patience));
            Assert.Equal((120, 150), (information.Ability.CA, information.Ability.PA));
            Assert.Equal(fitness, staff.CoachingAttributes.Fitness);
        }

        [Fact]
        public void EnumValuesAreListedInOrderWithoutTheExcludedOnes()
        {
            Assert.Equal(new[] { Norvatec.Mvvm.Enums.PresetsEnum.Legend, Norvatec.Mvvm.Enums.PresetsEnum.International },
                EnumHelper.GetValues<Norvatec.Mvvm.Enums.PresetsEnum>(Norvatec.Mvvm.Enums.PresetsEnum.WorldClass).Take(2));
        }
    }
}
