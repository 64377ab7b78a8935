using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Players;

/// <summary>
/// Copies a player's condition, status flags and ratings between the game and the player screen.
/// </summary>
internal static class PlayerDetailsMapper
{
    /// <summary>
    /// Fills the details panel. The ratings are the player's current rating, worked out again
    /// when it was cleared. If either argument is null, nothing happens.
    /// </summary>
    public static void CopyFromPlayer(this PlayerDetailsViewModel viewModel, Player player)
    {
        if (viewModel == null || player == null)
            return;

        viewModel.Condition = player.Condition;
        viewModel.Jadedness = player.Jadedness;
        viewModel.MatchSharpness = player.MatchSharpness;
        viewModel.Morale = player.Morale;
        viewModel.HasInternationalRetirement = player.HasInternationalRetirement;
        viewModel.IsDeclaredForNation = player.DeclaredForNation;
        viewModel.IsInjured = player.IsInjured;
        viewModel.IsBanned = player.IsBanned;

        var rating = player.PlayerRating;
        viewModel.ActualRating = rating != null ? rating.ActualRating : 0;
        viewModel.PotentialRating = rating != null ? rating.PotentialRating : 0;
    }

    /// <summary>
    /// Writes back the editable details; injuries, bans and ratings are only shown. If either
    /// argument is null, nothing happens.
    /// </summary>
    public static void CopyToPlayer(this Player player, PlayerDetailsViewModel viewModel)
    {
        if (viewModel == null || player == null)
            return;

        player.Condition = viewModel.Condition;
        player.Jadedness = viewModel.Jadedness;
        player.MatchSharpness = viewModel.MatchSharpness;
        player.Morale = viewModel.Morale;
        player.HasInternationalRetirement = viewModel.HasInternationalRetirement;
        player.DeclaredForNation = viewModel.IsDeclaredForNation;
    }
}
