using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Nations
{
    /// <summary>
    /// Describes a ViewModel object used to display and change
    /// the value of one item in "UEFA Coefficients" view.
    /// </summary>
    internal partial class EuroCoefficientItemViewModel : ViewModel
    {
        #region Fields
        /// <summary>
        /// Edited copy of the coefficient. The model is updated only when SaveChanges runs, so
        /// discarding the view model discards the edit.
        /// </summary>
        private float value;
        private string description;
        private EuroCoefficient euroCoefficient;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets description of an coefficient item.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref description, value);
            }
        }

        /// <summary>
        /// Gets or sets value of an Euro Coefficient.
        /// </summary>
        public float Value
        {
            get
            {
                return value;
            }
            set
            {
                // "this.value" names the field, because inside the setter plain "value" is the
                // incoming argument.
                this.RaiseAndSetIfChanged(ref this.value, value);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Saves changes in Euro Coefficient instance.
        /// </summary>
        public void SaveChanges()
        {
            // Writes the current Value into the model. Changing Value alone never touches
            // euroCoefficient.
            euroCoefficient.Coefficient = Value;
        }
        #endregion
    }
}
