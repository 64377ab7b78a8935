/*
 * Groups a club's supporter profile and supporter-type distribution into one screen, building a
 * child view model for each on load and saving both on request.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal class SupportersViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Club club;
        private SupportersProfileDistributionViewModel supportersProfileDistributionViewModel;
        private SupportersProfileViewModel supporterProfileViewModel;

        public SupportersViewModel(Club club) : base(false)
        {
            this.club = club;
        }

        public SupportersProfileViewModel SupportersProfile
        {
            get => supporterProfileViewModel;
            set => RaiseAndSetIfChanged(ref supporterProfileViewModel, value);
        }

        public SupportersProfileDistributionViewModel SupportersProfileDistribution
        {
            get => supportersProfileDistributionViewModel;
            set => RaiseAndSetIfChanged(ref supportersProfileDistributionViewModel, value);
        }

        public void LoadView()
        {
            // Each load builds fresh children around the club's current objects, discarding any
            // earlier ones along with their unsaved edits.
            SupportersProfile = new SupportersProfileViewModel(club.SupportersProfile);
            SupportersProfileDistribution = new SupportersProfileDistributionViewModel(club.SupportersProfileDistribution);
            SupportersProfile.LoadView();
            SupportersProfileDistribution.LoadView();
        }

        public string SaveViewChanges()
        {
            // The null checks cover a save before any load, when neither child exists yet.
            SupportersProfile?.SaveViewChanges();
            SupportersProfileDistribution?.SaveViewChanges();
            // The saved message is returned whatever happened inside the children, including a
            // distribution save the user declined in the warning dialog.
            return LocalisationManager.Instance.GetUiString("SupporterProfile/SaveMessage", "Saved");
        }
    }
}
