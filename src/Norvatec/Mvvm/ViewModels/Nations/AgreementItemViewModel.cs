using Norvatec.Framework.GameObjects;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    /// <summary>
    /// ViewModel used to display and change settings of an agreement for a nation.
    /// </summary>
    internal partial class AgreementItemViewModel : ViewModel
    {
        #region Fields
        /// <summary>
        /// Readonly, so it can only be assigned during construction and NationAgreement then refers
        /// to the same object for the whole lifetime of this view model.
        /// </summary>
        private IEnumerable<Agreement> availableAgreements;
        private Agreement selectedAgreement;
        private readonly NationAgreement nationAgreement;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets available agreements.
        /// </summary>
        public IEnumerable<Agreement> AvailableAgreements
        {
            // Plain pass-through getter. Change notification comes only from the setter, and only
            // when the stored reference actually changes.
            get
            {
                return availableAgreements;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref availableAgreements, value);
            }
        }

        /// <summary>
        /// Gets or sets selected agreement.
        /// </summary>
        public Agreement SelectedAgreement
        {
            // SelectedAgreement is held only in this view model. Nothing in this class copies it
            // into NationAgreement.
            get
            {
                return selectedAgreement;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref selectedAgreement, value);
            }
        }

        /// <summary>
        /// Gets nation agreement reference.
        /// </summary>
        public NationAgreement NationAgreement
        {
            get
            {
                return nationAgreement;
            }
        }
        #endregion
    }
}
