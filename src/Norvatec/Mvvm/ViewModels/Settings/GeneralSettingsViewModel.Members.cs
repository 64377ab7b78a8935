using Norvatec.Framework.Settings;
using Norvatec.Mvvm.ViewModels.User;

namespace Norvatec.Mvvm.ViewModels.Settings;

/// <summary>
/// What the general settings show beyond their own file: the user account panel, and the two
/// choices the older settings view offered (freezing at start-up, more on future transfers).
/// </summary>
internal partial class GeneralSettingsViewModel
{
    private bool freezePlayersAtStartup;
    private bool showAdditionalFutureTransferInfo;

    public UserAccountViewModel UserAccount => userAccountViewModel;

    public bool FreezePlayersAtStartup {
        get => freezePlayersAtStartup;
        set => RaiseAndSetIfChanged(ref freezePlayersAtStartup, value);
    }

    public bool ShowAdditionalFutureTransferInfo {
        get => showAdditionalFutureTransferInfo;
        set => RaiseAndSetIfChanged(ref showAdditionalFutureTransferInfo, value);
    }

    private void LoadFreezerAndTransferChoices(Config config) {
        FreezePlayersAtStartup = config.FreezePlayersAtStartup;
        ShowAdditionalFutureTransferInfo = config.ShowAdditionalFutureTransferInfo;
    }

    private void SaveFreezerAndTransferChoices(Config config) {
        config.FreezePlayersAtStartup = FreezePlayersAtStartup;
        config.ShowAdditionalFutureTransferInfo = ShowAdditionalFutureTransferInfo;
    }
}
