/*
 * Loads a player's personal details into the personal information view model. Most values are read
 * from the Player. The favourite flag comes from the shared favourites manager, and the country
 * list comes from the player's context. The first, last and common name address fields are set to
 * Address.Undefined rather than copied, so each load starts from undefined addresses.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class PlayerInformationExtensions
{
    public static void CopyFromPlayer(this PersonalInformationViewModel viewModel, Player player)
    {
        // A null argument leaves the view model unchanged, keeping whatever a previous load put
        // there.
        if (viewModel == null || player == null)
            return;

        viewModel.Id = player.ID;
        viewModel.IntCaps = player.IntCaps;
        viewModel.CityOfBirth = player.CityOfBirth;
        viewModel.CA = player.CurrentAbility;
        viewModel.DisplayedName = player.DisplayedName;
        viewModel.FirstName = player.FirstName;
        viewModel.DateOfBirth = player.Born;
        viewModel.Height = player.Height;
        // Together with the first-name reset below, this keeps a reused view model from carrying
        // addresses over from the previous player.
        viewModel.NewLastNameAddress = Address.Undefined;
        viewModel.NewCommonNameAddress = Address.Undefined;
        viewModel.SelectedHairColor = player.HairColour;
        viewModel.SelectedSkinColorIndex = player.SkinColour;
        viewModel.LastName = player.LastName;
        viewModel.CommonName = player.CommonName;
        viewModel.SubCaps = player.U21Caps;
        viewModel.SubGoals = player.U21Goals;
        viewModel.PA = player.PotentialAbility;
        viewModel.HomeReputation = player.HomeReputation;
        // The selectable countries depend on the player's loaded context, not on a fixed list.
        viewModel.AvailableCountries = player.Context.Countries;
        viewModel.Nation = player.Nation;
        viewModel.CurrentReputation = player.CurrentReputation;
        viewModel.WorldReputation = player.WorldReputation;
        viewModel.Value = player.Value;
        viewModel.AskValue = player.AskValue;

        var favouritesManager = FavoritesManager.getInstance();

        // Favourite status is looked up in the singleton by player ID under the "player" key, so
        // it is not stored on the Player.
        viewModel.IsInFavourites = favouritesManager.HasItem(player.ID, "player");
        viewModel.IntGoals = player.IntGoals;
        viewModel.NewFirstNameAddress = Address.Undefined;
        viewModel.SelectedHairLength = player.HairLength;
        viewModel.Weight = player.Weight;
        viewModel.DaysInCountry = player.DaysInCountry;
    }
}
