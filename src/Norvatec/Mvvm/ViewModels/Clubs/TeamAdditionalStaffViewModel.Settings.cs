using Norvatec.Framework.Settings;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TeamAdditionalStaffViewModel
    {
        /// <summary>The program's settings, which tell whether the club staff columns show.</summary>
        private Config SettingsController => Config.Instance;
    }
}
