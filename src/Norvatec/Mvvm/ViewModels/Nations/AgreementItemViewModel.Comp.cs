using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    internal partial class AgreementItemViewModel
    {
        /// <summary>
        /// Offers every agreement of the game, with the one the entry refers to selected.
        /// </summary>
        public AgreementItemViewModel(NationAgreement nationAgreement)
        {
            this.nationAgreement = nationAgreement;
            AvailableAgreements = nationAgreement.Context.Agreements;
            var current = nationAgreement.Agreement;
            // Agreements are equal when they lie at the same address.
            SelectedAgreement = AvailableAgreements?.FirstOrDefault(agreement => agreement == current);
        }
    }
}
