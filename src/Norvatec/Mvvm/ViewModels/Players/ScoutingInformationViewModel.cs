/*
 * Gives one player's scouting data as two rating views, one by general position and one by
 * specific position. Both are built from the same player in the constructor. The setters raise
 * change notifications through ReactiveUI, so bound views update when either child view model is
 * replaced.
 */
using Norvatec.Framework.GameObjects;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels.Players;

internal class ScoutingInformationViewModel : TabbedViewModel
{
    private GeneralPositionsRatingsViewModel generalPositionsRatingsViewModel;
    private PlayerPositionRatingsViewModel playerPositionRatingsViewModel;

    public ScoutingInformationViewModel(Player player)
    {
        GeneralPositionsRatings = new GeneralPositionsRatingsViewModel(player);
        PlayerPositionRatings = new PlayerPositionRatingsViewModel(player);
    }

    public GeneralPositionsRatingsViewModel GeneralPositionsRatings
    {
        get => generalPositionsRatingsViewModel;
        set => this.RaiseAndSetIfChanged(ref generalPositionsRatingsViewModel, value);
    }

    public PlayerPositionRatingsViewModel PlayerPositionRatings
    {
        get => playerPositionRatingsViewModel;
        set => this.RaiseAndSetIfChanged(ref playerPositionRatingsViewModel, value);
    }
}
