using System;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels.StaffMembers;

/// <summary>
/// Copies a staff member's (or gamer's) personal details between the game record and the staff
/// personal information view model.
/// </summary>
internal static class IdentitySelectors
{
    /// <summary>
    /// Fills the view model from the staff member; a null on either side does nothing. The
    /// picked-name addresses and city are reset, so no pick from an earlier load carries over.
    /// </summary>
    public static void CopyToViewModel(this PersonalInformationViewModel viewModel, Staff staff)
    {
        if (viewModel == null || staff == null)
            return;

        viewModel.Id = staff.ID;
        viewModel.DisplayedName = staff.DisplayedName;
        viewModel.FirstName = staff.FirstName;
        viewModel.LastName = staff.LastName;
        viewModel.CommonName = staff.CommonName;
        viewModel.DateOfBirth = staff.Born;
        viewModel.IntCaps = staff.IntCaps;
        viewModel.IntGoals = staff.IntGoals;
        viewModel.SubCaps = staff.U21Caps;
        viewModel.SubGoals = staff.U21Goals;
        viewModel.AvailableCountries = staff.Context.Nations;
        viewModel.Nation = staff.Nation;
        viewModel.CityOfBirth = staff.CityOfBirth?.Name;
        viewModel.AvailableSexTypes = Enum.GetValues(typeof(PersonSex)).Cast<PersonSex>();
        viewModel.Sex = staff.Sex;
        viewModel.AvailableLicenses = Enum.GetValues(typeof(CoachingQualificationsEnum)).Cast<CoachingQualificationsEnum>();
        viewModel.SelectedLicense = staff.CoachingQualifications;
        viewModel.IsRetiringAfterSpellAtCurrentClub = staff.IsRetiring;
        viewModel.IsInFavourites = FavoritesManager.getInstance().HasItem(staff.ID, "staff");
        viewModel.NewFirstNameAddress = Address.Undefined;
        viewModel.NewLastNameAddress = Address.Undefined;
        viewModel.NewCommonNameAddress = Address.Undefined;
        viewModel.NewCityOfBirth = null;
        viewModel.UpdateNamesMaxLength();
    }

    /// <summary>
    /// Writes the view model back to the staff member; a null on either side does nothing. A
    /// name changes only where a new one was picked in the search (its address is set).
    /// </summary>
    public static void CopyFromViewModel(this Staff staff, PersonalInformationViewModel viewModel)
    {
        if (staff == null || viewModel == null)
            return;

        if (viewModel.NewFirstNameAddress != Address.Undefined)
            staff.FirstNameAddress = viewModel.NewFirstNameAddress;
        if (viewModel.NewLastNameAddress != Address.Undefined)
            staff.LastNameAddress = viewModel.NewLastNameAddress;
        if (viewModel.NewCommonNameAddress != Address.Undefined)
            staff.CommonNameAddress = viewModel.NewCommonNameAddress;

        staff.Born = viewModel.DateOfBirth;
        staff.IntCaps = viewModel.IntCaps;
        staff.IntGoals = viewModel.IntGoals;
        staff.U21Caps = viewModel.SubCaps;
        staff.U21Goals = viewModel.SubGoals;
        // A null nation is ignored by the setter, so the old link stays.
        staff.Nation = viewModel.Nation;
        staff.Sex = viewModel.Sex;
        staff.CoachingQualifications = viewModel.SelectedLicense;
        staff.IsRetiring = viewModel.IsRetiringAfterSpellAtCurrentClub;
        // A city changes only where a new one was picked in the search.
        if (viewModel.NewCityOfBirth != null)
            staff.CityOfBirth = viewModel.NewCityOfBirth;
    }
}
