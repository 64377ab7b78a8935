using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class PlayerInjuryItemViewModel
    {
        public PlayerInjuryItemViewModel(PlayerInjury playerInjury)
        {
            this.playerInjury = playerInjury;

            OpenInjuryPageCommand = new RelayCommand(OpenInjuryPage, true);
            ChangeInjuryCommand = new RelayCommand(ChangeInjury, true);

            LoadView();
        }
    }
}
