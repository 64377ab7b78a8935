/*
 * Drives the editor's header bar from whichever tab is selected. Update inspects the tab's Tag
 * and, for a player, club, nation or staff object, builds a title, two subtitles and a colour
 * scheme from that object; any other tag falls back to the default header. Each subtitle carries a
 * reference object alongside its text, and the two subtitle commands hand that reference to
 * SubTitlePressed subscribers. Colors is never left null, because the setter substitutes the
 * purple default scheme.
 */
using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using System;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels
{
    public partial class FmrteHeaderViewModel : ViewModel
    {
        /// <summary>
        /// Fallback scheme the Colors setter uses whenever a factory returns null.
        /// </summary>
        private readonly FmrteHeaderColorViewModel defaultColors = new FmrteHeaderColorViewModel
        {
            Background = "#673ab7",
            Foreground = "#FFFFFF",
            Outline = "#FFFFFF"
        };

        private const string defaultTitle = "Football Manager - Real Time Editor 20";
        private string title;
        private string subTitle1;
        private string subTitle2;
        private bool isSubTitle1Visible;
        private bool isSubTitle2Visible;
        private object subTitle1Reference;
        private object subTitle2Reference;
        private FmrteHeaderColorViewModel colors;
        /// <summary>
        /// Receives the reference object behind the pressed subtitle, which may be null, as in the
        /// free-player case.
        /// </summary>
        public event EventHandler<object> SubTitlePressed;

        public FmrteHeaderViewModel()
        {
            SetDefaultHeader();

            // Each command sends whatever its reference field holds at the moment of the press.
            SubTitle1Command = new RelayCommand(() =>
            {
                if (SubTitlePressed is null) return;
                SubTitlePressed?.Invoke(this, subTitle1Reference);
            }, true);
            SubTitle2Command = new RelayCommand(() =>
            {
                if (SubTitlePressed is null) return;
                SubTitlePressed?.Invoke(this, subTitle2Reference);
            }, true);
        }
        public ICommand SubTitle1Command { get; protected set; }
        public ICommand SubTitle2Command { get; protected set; }
        public string Title
        {
            get => title;
            protected set => RaiseAndSetIfChanged(ref title, value);
        }
        public string SubTitle1
        {
            get => subTitle1;
            protected set => RaiseAndSetIfChanged(ref subTitle1, value);
        }
        public string SubTitle2
        {
            get => subTitle2;
            protected set => RaiseAndSetIfChanged(ref subTitle2, value);
        }
        public bool IsSubTitle1Visible
        {
            get => isSubTitle1Visible;
            protected set => RaiseAndSetIfChanged(ref isSubTitle1Visible, value);
        }
        public bool IsSubTitle2Visible
        {
            get => isSubTitle2Visible;
            protected set => RaiseAndSetIfChanged(ref isSubTitle2Visible, value);
        }
        internal FmrteHeaderColorViewModel Colors
        {
            get => colors;
            // A null value is stored as defaultColors, so bindings always get a scheme.
            private set => RaiseAndSetIfChanged(ref colors, value ?? defaultColors);
        }

        internal void Update(ITabItem tabItem)
        {
            // A null tabItem or Tag lands in default, and Title then becomes null because ?.
            // short-circuits the Header.ToString() call.
            switch (tabItem?.Tag)
            {
                case Player player:
                    SetPlayerHeader(player);
                    // The typed cases return early so the title built by the helper is not
                    // overwritten by the tab header text.
                    return;
                case Club club:
                    SetClubHeader(club);
                    return;
                case Nation nation:
                    SetNationHeader(nation);
                    return;
                case Staff staff:
                    SetStaffHeader(staff);
                    return;
                // The About page keeps the default title instead of its tab header.
                case Type type when (tabItem?.Tag) == typeof(Mvvm.ViewModels.Editor.AboutFmrtePageViewModel):
                    SetDefaultHeader();
                    return;
                default:
                    SetDefaultHeader();
                    break;
            }

            // Only reached from default, so a tab whose Tag is a string gets the default colours
            // but shows its own header text as the title.
            Title = tabItem?.Header.ToString();
        }

        private void SetPlayerHeader(Player player)
        {
            var playerNationName = player?.Nation.Name;
            Nation playerNation = player?.Nation;
            SetSubTitle1(playerNationName, playerNation);
            // A number of 10, a name "Name" and an age of 24 give "10. Name (24 <years text>)". A
            // number of 0 or below drops the "10. " prefix.
            if (player.Number > 0)
            {
                Title = string.Format("{0}. {1} ({2} {3})", player.Number, player.DisplayedName, player.Age, LanguageText.GetText("/MainWindow/Common/Years/@Name"));
            }
            else
            {
                Title = string.Format("{0} ({1} {2})", player.DisplayedName, player.Age, LanguageText.GetText("/MainWindow/Common/Years/@Name"));
            }
            // A loan contract takes precedence over the parent contract, so a loaned player shows
            // the borrowing club and its colours.
            if (player?.HasLoanContract == true)
            {
                var loanClub = player.LoanContract.Club;
                SetSubTitle2(loanClub.ToString(), loanClub);
                Colors = ClubHeaderColorFactory.BuildHeaderColor(loanClub);
            }
            else
            {
                if (player?.HasContract == true)
                {
                    var club = player.Contract.Club;
                    SetSubTitle2(club.ToString(), club);
                    Colors = ClubHeaderColorFactory.BuildHeaderColor(club);
                }
                else
                {
                    // Free players get localized text with no reference, and their colours come
                    // from the nation cast to AbstractClub.
                    SetSubTitle2(LanguageText.GetText("/MainWindow/SearchScreen/FreePlayer/@Name"), null);
                    Colors = ClubHeaderColorFactory.CreateHeaderColor((AbstractClub)player?.Nation);
                }
            }
        }

        private void SetClubHeader(Club club)
        {
            Title = club.Name;
            Colors = ClubHeaderColorFactory.BuildHeaderColor(club);
            SetSubTitle1(club?.Nation.Name, club?.Nation);
            // Only the first team's league is shown. When there are no teams, the name and the
            // reference are both null.
            var activeTeam = club?.Teams?.FirstOrDefault();
            var activeLeague = activeTeam?.League;
            SetSubTitle2(activeLeague?.Name, activeLeague);
        }
        private void SetNationHeader(Nation nation)
        {
            Title = nation.Name;
            Colors = ClubHeaderColorFactory.CreateHeaderColor((AbstractClub)nation);
            // Nations show their continent where people show their nation.
            SetSubTitle1(nation?.Continent.Name, nation?.Continent);
            var activeTeam = nation?.Teams?.FirstOrDefault();
            var activeLeague = activeTeam?.League;
            SetSubTitle2(activeLeague?.Name, activeLeague);
        }
        private void SetStaffHeader(Staff staff)
        {
            var staffName = staff?.Nation.Name;
            Nation staffNation = staff?.Nation;
            SetSubTitle1(staffName, staffNation);
            var hasContract = staff?.HasContract;
            // Staff titles never get the number prefix that players have.
            Title = string.Format("{0} ({1} {2})", staff.DisplayedName, staff.Age, LanguageText.GetText("/MainWindow/Common/Years/@Name"));
            if (hasContract == true)
            {
                var club = staff.Contract.Club;
                SetSubTitle2(club.ToString(), club);
                Colors = ClubHeaderColorFactory.BuildHeaderColor(club);
            }
            else
            {
                SetSubTitle2(LanguageText.GetText("/MainWindow/SearchScreen/FreePlayer/@Name"), null);
                Colors = ClubHeaderColorFactory.CreateHeaderColor((AbstractClub)staff?.Nation);
            }
        }
        private void SetCompetitionHeader(League competition)
        {
            Title = competition.Name;
            SetSubTitle1(competition?.Nation?.Name, competition?.Nation);
            // Competitions are passed to the colour factory directly, without a cast.
            Colors = ClubHeaderColorFactory.CreateHeaderColor(competition);
        }
    }
}
