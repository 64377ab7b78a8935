/*
 * Lets a view edit a team's extra staff counts. LoadView and SaveViewChanges read or write the
 * game record only while IsVisible holds, which needs both game objects and the club staff columns
 * setting. Scout and recruitment analyst counts exist only on FirstTeamAdditionalStaff, so both
 * methods test for that subtype before touching them. Saving narrows each int property to sbyte on
 * the game record. Both methods end by clearing change tracking, and SaveViewChanges returns an
 * empty string.
 */
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TeamAdditionalStaffViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The staff record being edited. It may be the FirstTeamAdditionalStaff subtype, which has
        /// two extra counts, or null, which IsVisible checks.
        /// </summary>
        protected readonly TeamAdditionalStaff teamAdditionalStaff;
        protected readonly Team team;
        private string teamName;
        private int additionalNumberOfCoachingStaff;
        private int additionalNumberOfPhysios;
        private int additionalNumberOfSportScientists;
        private int additionalNumberOfPerformanceAnalysts;
        private int additionalNumberOfRecruitmentAnalysts;
        private int additionalNumberOfScouts;

        /// <summary>
        /// The first parameter accepts any TeamAdditionalStaff, not only first-team staff.
        /// </summary>
        public TeamAdditionalStaffViewModel(TeamAdditionalStaff firstTeamAdditionalStaff, Team team) : base(true)
        {
            this.team = team;
            this.teamAdditionalStaff = firstTeamAdditionalStaff;
        }

        public string TeamName { get => this.teamName; set => RaiseAndSetIfChanged(ref this.teamName, value); }

        public int AdditionalNumberOfScouts { get => this.additionalNumberOfScouts; set => RaiseAndSetIfChanged(ref this.additionalNumberOfScouts, value); }
        public int AdditionalNumberOfCoachingStaff { get => this.additionalNumberOfCoachingStaff; set => RaiseAndSetIfChanged(ref this.additionalNumberOfCoachingStaff, value); }
        public int AdditionalNumberOfPhysios { get => this.additionalNumberOfPhysios; set => RaiseAndSetIfChanged(ref this.additionalNumberOfPhysios, value); }
        public int AdditionalNumberOfSportScientists { get => this.additionalNumberOfSportScientists; set => RaiseAndSetIfChanged(ref this.additionalNumberOfSportScientists, value); }
        public int AdditionalNumberOfPerformanceAnalysts { get => this.additionalNumberOfPerformanceAnalysts; set => RaiseAndSetIfChanged(ref this.additionalNumberOfPerformanceAnalysts, value); }
        public int AdditionalNumberOfRecruitmentAnalysts { get => this.additionalNumberOfRecruitmentAnalysts; set => RaiseAndSetIfChanged(ref this.additionalNumberOfRecruitmentAnalysts, value); }

        public bool IsVisible
        {
            get
            {
                // False when either game object is null or the club staff extra columns are
                // switched off in settings. LoadView and SaveViewChanges then skip every read and
                // write.
                return this.teamAdditionalStaff != null && this.team != null && this.SettingsController.GetToggleableExtraColumnsVisibility(ExtraColumnsToLookFor.ClubStaff);
            }
        }

        public virtual void LoadView()
        {
            if (this.IsVisible)
            {
                this.TeamName = this.team.TeamTypeName;
                // For staff that are not first-team, the scout and recruitment analyst properties
                // keep their earlier values, which are zero on a fresh instance.
                var firstTeamAdditionalStaff = this.teamAdditionalStaff as FirstTeamAdditionalStaff;                
                if (firstTeamAdditionalStaff != null)
                {
                    AdditionalNumberOfScouts = firstTeamAdditionalStaff.AdditionalNumberOfScouts;
                    AdditionalNumberOfRecruitmentAnalysts = firstTeamAdditionalStaff.AdditionalNumberOfRecruitmentAnalysts;
                }
                AdditionalNumberOfPerformanceAnalysts = this.teamAdditionalStaff.AdditionalNumberOfPerformanceAnalysts;
                AdditionalNumberOfCoachingStaff = this.teamAdditionalStaff.AdditionalNumberOfCoachingStaff;
                AdditionalNumberOfPhysios = this.teamAdditionalStaff.AdditionalNumberOfPhysios;
                AdditionalNumberOfSportScientists = this.teamAdditionalStaff.AdditionalNumberOfSportScientists;
            }
            // This runs even when the view is hidden, so the change list is cleared either way.
            this.ResetChangedProperties();
        }

        public virtual string SaveViewChanges()
        {
            // IsVisible is evaluated again here, so if the setting is switched off after LoadView,
            // the save is skipped.
            if (this.IsVisible)
            {
                FirstTeamAdditionalStaff firstTeamAdditionalStaff = this.teamAdditionalStaff as FirstTeamAdditionalStaff;
                if (firstTeamAdditionalStaff != null)
                {
                    // The sbyte cast keeps values from -128 to 127 unchanged. Outside that range,
                    // in an unchecked context, it keeps only the low eight bits, so 200 is stored
                    // as -56.
                    ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfScouts), () => { firstTeamAdditionalStaff.AdditionalNumberOfScouts = (sbyte)this.AdditionalNumberOfScouts; });
                    ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfRecruitmentAnalysts), () => { firstTeamAdditionalStaff.AdditionalNumberOfRecruitmentAnalysts = (sbyte)this.AdditionalNumberOfRecruitmentAnalysts; });
                }
                // The four remaining counts exist on every TeamAdditionalStaff, so they are
                // written whatever the subtype.
                ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfCoachingStaff), () =>
                {
                    teamAdditionalStaff.AdditionalNumberOfCoachingStaff = (sbyte)AdditionalNumberOfCoachingStaff;
                });
                ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfPhysios), () => { teamAdditionalStaff.AdditionalNumberOfPhysios = (sbyte)AdditionalNumberOfPhysios; });
                ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfSportScientists), () => { teamAdditionalStaff.AdditionalNumberOfSportScientists = (sbyte)AdditionalNumberOfSportScientists; });
                ExecuteIfChangedInViewModel(nameof(AdditionalNumberOfPerformanceAnalysts), () => { teamAdditionalStaff.AdditionalNumberOfPerformanceAnalysts = (sbyte)AdditionalNumberOfPerformanceAnalysts; });
            }
            // Clears tracking even when nothing was written because the view was hidden.
            this.ResetChangedProperties();
            // No save message is returned, unlike the finances view.
            return string.Empty;
        }
    }
}
