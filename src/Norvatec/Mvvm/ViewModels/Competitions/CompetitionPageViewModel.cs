/*
 * Builds the view model for a competition page from a League. It always wraps the league in an
 * InformationViewModel. It creates a PrizeMoneyViewModel only when the league has at least one
 * prize money entry. ShowPrizeMoney records that choice so the view can hide the prize section,
 * and when it is false PrizeMoney stays null.
 */
using System.Linq;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal class CompetitionPageViewModel : TabbedViewModel
    {
        private InformationViewModel informationViewModel;
        private PrizeMoneyViewModel prizeMoneyViewModel;
        private bool showPrizeMoney;

        public CompetitionPageViewModel(League competition)
        {
            this.Information = new InformationViewModel(competition);

            var prizeMoneyList = competition.PrizeMoney;

            // The null check comes first because calling Any() on a null list would throw. A
            // present but empty list also counts as having no prize money.
            this.ShowPrizeMoney = prizeMoneyList != null && prizeMoneyList.Any();

            if (this.ShowPrizeMoney)
            {
                this.PrizeMoney = new PrizeMoneyViewModel(prizeMoneyList);
            }
        }

        public InformationViewModel Information { get => informationViewModel; set => RaiseAndSetIfChanged(ref informationViewModel, value); }
        public PrizeMoneyViewModel PrizeMoney { get => prizeMoneyViewModel; set => RaiseAndSetIfChanged(ref prizeMoneyViewModel, value); }
        public bool ShowPrizeMoney { get => showPrizeMoney; private set => RaiseAndSetIfChanged(ref showPrizeMoney, value); }
    }
}
