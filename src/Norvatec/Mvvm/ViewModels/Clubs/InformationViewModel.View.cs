using Norvatec.Framework.Managers;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class InformationViewModel
    {
        /// <summary>
        /// Copies the club's details into the editable properties, fills the teams overview with
        /// the club's teams and loads the three board-staff sections.
        /// </summary>
        public void LoadView()
        {
            Id = club.ID;
            ClubName = club.Name;
            NationName = club.Nation?.Name;
            ClubStatus = club.Status;
            YearFounded = club.YearFounded;
            ChairmanStatus = club.ChairmanStatus;
            // The club keeps no corporate facilities of its own; they belong to its finances.
            CorporateFacilities = club.Finances?.CorporateFacilities ?? 0;
            TrainingFacilities = club.TrainingFacilities;
            YouthFacilities = club.YouthFacilities;
            JuniorCoaching = club.JuniorCoaching;
            YouthRecruitment = club.YouthRecruitment;
            Morale = club.Morale;
            AverageAttendence = club.AverageAttendance;
            MinAttendence = club.MinimumAttendance;
            MaxAttendence = club.MaximumAttendance;
            IsInFavourites = FavoritesManager.getInstance().HasItem(Id, "club");

            if (club.Teams != null)
            {
                TeamsOverview.LoadView(club.Teams);
            }

            FirstTeamBoardStaffAdvised.LoadView();
            SecondTeamBoardStaffAdvised.LoadView();
            ThirdTeamBoardStaffAdvised.LoadView();
        }

        /// <summary>
        /// Writes the edited values back to the club, then saves the selected team and the three
        /// board-staff sections. The name, nation and id are shown only.
        /// </summary>
        public string SaveViewChanges()
        {
            club.Status = ClubStatus;
            club.YearFounded = YearFounded;
            club.ChairmanStatus = ChairmanStatus;
            var finances = club.Finances;
            if (finances != null)
            {
                finances.CorporateFacilities = CorporateFacilities;
            }
            club.TrainingFacilities = TrainingFacilities;
            club.YouthFacilities = YouthFacilities;
            club.JuniorCoaching = JuniorCoaching;
            club.YouthRecruitment = YouthRecruitment;
            club.Morale = Morale;
            club.AverageAttendance = AverageAttendence;
            club.MinimumAttendance = MinAttendence;
            club.MaximumAttendance = MaxAttendence;

            TeamsOverview.SaveViewChanges();
            FirstTeamBoardStaffAdvised.SaveViewChanges();
            SecondTeamBoardStaffAdvised.SaveViewChanges();
            ThirdTeamBoardStaffAdvised.SaveViewChanges();

            return string.Empty;
        }
    }
}
