using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class AffiliationItemViewModel
    {
        /// <summary>
        /// Copies the affiliation's type, start date, fee and benefits into the editable
        /// properties, drops any club picked in a dialog and shows the stored clubs again.
        /// </summary>
        private void LoadView()
        {
            newParentClub = null;
            newFeederClub = null;

            AffiliationType = affiliation.Type;
            StartDate = affiliation.StartDate;
            YearlyFee = affiliation.AnnualPayment;

            var benefits = affiliation.GetBenefits;
            foreach (var benefit in Benefits)
            {
                benefit.IsSelected = benefits.HasFlag(benefit.Benefit);
            }

            UpdateAffiliatedClubDetails();
        }

        /// <summary>
        /// Writes the edited values back to the affiliation. A club picked in a dialog replaces
        /// the stored one; the benefits are written as the set of the selected ones.
        /// </summary>
        internal void SaveChanges()
        {
            if (newParentClub != null)
                affiliation.ParentClub = newParentClub;
            if (newFeederClub != null)
                affiliation.FeederClub = newFeederClub;

            affiliation.Type = AffiliationType;
            affiliation.StartDate = StartDate;
            affiliation.AnnualPayment = YearlyFee;
            affiliation.GetBenefits = Benefits
                .Where(p => p.IsSelected)
                .Aggregate(default(Benefits), (all, p) => all | p.Benefit);

            newParentClub = null;
            newFeederClub = null;
        }
    }
}
