/*
 * Fills a nation overview view model from a Nation, in one direction only, with no write-back
 * method here. Most values are copied straight across, some under different names, such as ID to
 * Id, FIFAScore to FIFAPoints and Development to NationDevelopment. The capital and continent
 * objects are reduced to their display names.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Nations;

internal static class NationOverviewExtensions
{
    public static void CopyFromNation(this OverviewViewModel viewModel, Nation nation)
    {
        // A null view model or nation leaves the view model as it was rather than clearing it.
        if (viewModel == null || nation == null)
            return;

        viewModel.DoesNotAllowDualNationality = nation.DoesNotAllowDualNationality;
        viewModel.GainNationalityType = nation.GainNationalityType;
        viewModel.Id = nation.ID;
        viewModel.Name = nation.Name;
        viewModel.MinAttendance = nation.MinimumAttendance;
        viewModel.AverageAttendance = nation.AverageAttendance;
        viewModel.YouthRating = nation.YouthRating;
        viewModel.FIFAPoints = nation.FIFAScore;
        viewModel.MaxAttendance = nation.MaximumAttendance;
        viewModel.FAPatience = nation.FaPatience;
        viewModel.FIFAPosition = nation.FIFAPosition;
        viewModel.YearAffiliatedFederation = nation.YearAffiliatedToFederation;
        viewModel.FAFinancialPower = nation.FaFinancialPower;
        viewModel.YearAffiliatedFIFA = nation.YearAffiliatedFIFA;
        viewModel.YearsToGainNationality = nation.YearsToGainNationality;
        viewModel.YearAssociationFormed = nation.YearAssociationFormed;
        viewModel.MaxYouthAge = nation.MaxYouthAge;
        viewModel.Economy = nation.Economy;
        viewModel.NationDevelopment = nation.Development;
        viewModel.NationImportance = nation.Importance;
        viewModel.ForgeinManagerLikelihood = nation.ForgeinManagerLikelihood;

        var capital = nation.Capital;

        // A nation without a capital gets an empty name instead of a null reference exception.
        viewModel.CapitalName = capital != null ? capital.Name : string.Empty;

        var continent = nation.Continent;

        // The same fallback applies to a missing continent, so both names are never null after a
        // copy.
        viewModel.ContinentName = continent != null ? continent.Name : string.Empty;
    }
}
