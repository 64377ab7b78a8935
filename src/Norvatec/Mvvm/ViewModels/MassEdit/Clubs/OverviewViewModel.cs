/*
 * Collects mass-edit settings for clubs and applies them to a sequence of clubs. The constructor
 * calls ResetFilters, so the status list and every SetValue property are filled before any binding
 * reads them. Apply first passes the clubs through SetClubStatus. It then chains one ChangeValue
 * call per SetValue property in a fixed order. Each call is given the matching SetValue together
 * with lambdas that read and write one club field.
 */
using System.Collections.Generic;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;

namespace Norvatec.Mvvm.ViewModels.MassEdit.Clubs
{
    partial class OverviewViewModel : ViewModel, IItemFilterChain<Club>
    {
        private string status;
        /// <summary>
        /// Each SetValue carries the Minimum and Maximum that ResetFilters gives it, and Apply
        /// hands it to ChangeValue.
        /// </summary>
        private SetValue reputation;
        private SetValue corporateFacilities;
        private SetValue trainingFacilities;
        private SetValue youthFacilities;
        private SetValue juniorCoaching;
        private SetValue youthRecruitment;
        private SetValue morale;
        /// <summary>
        /// Filled by ResetFilters with every ClubStatusType value, so the user has a list to pick
        /// from.
        /// </summary>
        private IEnumerable<ClubStatusType> availableStatusTypes;
        private ClubStatusType selectedStatusType;

        public OverviewViewModel()
        {
            ResetFilters();
        }

        public IEnumerable<ClubStatusType> AvailableStatusTypes
        {
            get => availableStatusTypes;
            set => RaiseAndSetIfChanged(ref availableStatusTypes, value);
        }

        public ClubStatusType SelectedStatusType
        {
            get => selectedStatusType;
            set => RaiseAndSetIfChanged(ref selectedStatusType, value);
        }

        public string Status
        {
            get => status;
            set => RaiseAndSetIfChanged(ref status, value);
        }

        public SetValue Reputation
        {
            get => reputation;
            set => RaiseAndSetIfChanged(ref reputation, value);
        }

        public SetValue CorporateFacilities
        {
            get => corporateFacilities;
            set => RaiseAndSetIfChanged(ref corporateFacilities, value);
        }

        public SetValue TrainingFacilities
        {
            get => trainingFacilities;
            set => RaiseAndSetIfChanged(ref trainingFacilities, value);
        }

        public SetValue YouthFacilities
        {
            get => youthFacilities;
            set => RaiseAndSetIfChanged(ref youthFacilities, value);
        }

        public SetValue JuniorCoaching
        {
            get => juniorCoaching;
            set => RaiseAndSetIfChanged(ref juniorCoaching, value);
        }

        public SetValue YouthRecruitment
        {
            get => youthRecruitment;
            set => RaiseAndSetIfChanged(ref youthRecruitment, value);
        }

        public SetValue Morale
        {
            get => morale;
            set => RaiseAndSetIfChanged(ref morale, value);
        }

        /// <summary>
        /// The explicit lambda parameter types pick the value type of each ChangeValue call: short
        /// for Reputation and byte for the others. The CorporateFacilities call adds a predicate
        /// before its getter because that value lives on Finances. Both its getter and its setter
        /// dereference Finances, and the predicate tests that it is not null.
        /// </summary>
        public IEnumerable<Club> Apply(IEnumerable<Club> items) =>
            SetClubStatus(items)
            .ChangeValue(Reputation, (Club p) => p.Reputation, (Club p, short value) => p.Reputation = value)
            .ChangeValue(
                CorporateFacilities, 
                p => p.Finances != null, 
                (Club p) => p.Finances.CorporateFacilities, 
                (Club p, byte value) => p.Finances.CorporateFacilities = value)
            .ChangeValue(TrainingFacilities, (Club p) => p.TrainingFacilities, (Club p, byte value) => p.TrainingFacilities = value)
            .ChangeValue(YouthFacilities, (Club p) => p.YouthFacilities, (Club p, byte value) => p.YouthFacilities = value)
            .ChangeValue(JuniorCoaching, (Club p) => p.JuniorCoaching, (Club p, byte value) => p.JuniorCoaching = value)
            .ChangeValue(YouthRecruitment, (Club p) => p.YouthRecruitment, (Club p, byte value) => p.YouthRecruitment = value)
            .ChangeValue(Morale, (Club p) => p.Morale, (Club p, byte value) => p.Morale = value);

        /// <summary>
        /// The status goes back to Unset and every change to a new SetValue whose mode is Nothing,
        /// so the panel changes no club. Reputation runs to 10000, the facilities from 1 to 20 and
        /// morale over its whole byte.
        /// </summary>
        public void ResetFilters()
        {
            Status = string.Empty;
            // Lists every declared ClubStatusType, Unset included, sorted by underlying value.
            // ToList turns the query into a fixed list, so enumerating AvailableStatusTypes does
            // not run the query again.
            AvailableStatusTypes = System.Enum.GetValues(typeof(ClubStatusType)).Cast<ClubStatusType>().OrderBy(p => p).ToList();
            SelectedStatusType = ClubStatusType.Unset;
            Reputation = new SetValue { Minimum = 0, Maximum = 10000 };
            CorporateFacilities = new SetValue { Minimum = 1, Maximum = 20 };
            TrainingFacilities = new SetValue { Minimum = 1, Maximum = 20 };
            YouthFacilities = new SetValue { Minimum = 1, Maximum = 20 };
            JuniorCoaching = new SetValue { Minimum = 1, Maximum = 20 };
            YouthRecruitment = new SetValue { Minimum = 1, Maximum = 20 };
            Morale = new SetValue { Minimum = 0, Maximum = 255 };
        }

        /// <summary>
        /// Unset leaves every club's status alone; any other choice is written to every club.
        /// </summary>
        private IEnumerable<Club> SetClubStatus(IEnumerable<Club> items)
        {
            ClubStatus status;
            // Maps the chosen ClubStatusType onto the game's ClubStatus, case by case. For
            // example, selecting SemiProfessional makes ClubStatus.SemiProfessional the value
            // written to the clubs.
            switch (SelectedStatusType)
            {
                case ClubStatusType.Professional:
                    status = ClubStatus.Professional;
                    break;
                case ClubStatusType.SemiProfessional:
                    status = ClubStatus.SemiProfessional;
                    break;
                case ClubStatusType.Amateur:
                    status = ClubStatus.Amateur;
                    break;
                // Any value without its own case, not only Unset, returns the input sequence as
                // is, so no status is written.
                default:
                    return items;
            }

            // The lambda captures status after the switch has assigned it, so each club receives
            // the same value.
            return items.SetValue(club => club.Status = status);
        }
    }
}
