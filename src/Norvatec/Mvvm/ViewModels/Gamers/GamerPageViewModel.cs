/*
 * Page view model for a gamer. The base StaffPageViewModel receives the gamer, and the constructor
 * also builds an InformationViewModel from the same gamer.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers;

namespace Norvatec.Mvvm.ViewModels.Gamers
{
    class GamerPageViewModel : StaffPageViewModel
    {
        private InformationViewModel informationViewModel;

        public GamerPageViewModel(Gamer gamer) : base(gamer) =>
            Information = new InformationViewModel(gamer);


        public InformationViewModel Information
        {
            get => informationViewModel;
            set => RaiseAndSetIfChanged(ref informationViewModel, value);
        }
    }
}
