/*
 * Copies the same three gamer option properties between a Gamer and its options view model, one
 * method for each direction; both return without change when either argument is null.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Gamers;

internal static class GamerOptionsExtensions
{
    public static void CopyFromGamer(this GamerOptionsViewModel viewModel, Gamer gamer)
    {
        if (viewModel == null || gamer == null)
            return;

        viewModel.AllowSquadNumbersAnytime = gamer.AllowSquadNumbersAnytime;
        viewModel.AllowSquadRegistrationAnytime = gamer.AllowSquadRegistrationAnytime;
        viewModel.BecomeUnsackable = gamer.BecomeUnsackable;
    }

    /// <summary>
    /// Counterpart of CopyFromGamer, so any new option property has to be added to both methods to
    /// round-trip.
    /// </summary>
    public static void CopyToGamer(this Gamer gamer, GamerOptionsViewModel viewModel)
    {
        if (gamer == null || viewModel == null)
            return;

        gamer.AllowSquadNumbersAnytime = viewModel.AllowSquadNumbersAnytime;
        gamer.BecomeUnsackable = viewModel.BecomeUnsackable;
        gamer.AllowSquadRegistrationAnytime = viewModel.AllowSquadRegistrationAnytime;
    }
}
