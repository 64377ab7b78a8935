using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.Players;

internal static partial class PlayerInformationExtensions
{
    /// <summary>
    /// Writes the screen back to the player: the fields CopyFromPlayer fills that the player can
    /// take. A name changes only when a new one was picked, and an empty nation or city keeps the
    /// stored one. If either argument is null, nothing happens.
    /// </summary>
    public static void CopyToPlayer(this Player player, PersonalInformationViewModel viewModel)
    {
        if (viewModel == null || player == null)
            return;

        if (viewModel.NewFirstNameAddress.IsValidPointer())
            player.FirstNameAddress = viewModel.NewFirstNameAddress;
        if (viewModel.NewLastNameAddress.IsValidPointer())
            player.LastNameAddress = viewModel.NewLastNameAddress;
        if (viewModel.NewCommonNameAddress.IsValidPointer())
            player.CommonNameAddress = viewModel.NewCommonNameAddress;

        player.IntCaps = viewModel.IntCaps;
        player.IntGoals = viewModel.IntGoals;
        player.U21Caps = viewModel.SubCaps;
        player.U21Goals = viewModel.SubGoals;
        player.CurrentAbility = viewModel.CA;
        player.PotentialAbility = viewModel.PA;
        player.HomeReputation = viewModel.HomeReputation;
        player.CurrentReputation = viewModel.CurrentReputation;
        player.WorldReputation = viewModel.WorldReputation;
        player.Value = viewModel.Value;
        player.AskValue = viewModel.AskValue;
        player.Born = viewModel.DateOfBirth;
        player.Height = viewModel.Height;
        player.Weight = viewModel.Weight;
        player.DaysInCountry = viewModel.DaysInCountry;
        player.HairColour = viewModel.SelectedHairColor;
        player.HairLength = viewModel.SelectedHairLength;
        player.SkinColour = (byte)viewModel.SelectedSkinColorIndex;

        if (viewModel.Nation != null)
            player.Nation = viewModel.Nation;
        if (viewModel.CityOfBirth != null)
            player.CityOfBirth = viewModel.CityOfBirth;
    }
}
