/*
 * Loads the retirements of the current game into a list for display. Nothing here can be edited,
 * so saving writes nothing and returns an empty string.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    /// <summary>
    /// ViewModel used to display retire dates of players.
    /// </summary>
    internal class RetirementsPageViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields
        private IEnumerable<Retire> retirements;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets a collection containing retire objects.
        /// </summary>
        public IEnumerable<Retire> Retirements
        {
            get
            {
                return retirements;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref retirements, value);
            }
        }
        #endregion

        #region Public Methods
        public void LoadView()
        {
            var db = GameSession.GetGame(true);

            // The break makes the loop body run at most once, so the loop only checks that the
            // game and its retirements exist; otherwise Retirements keeps its previous value.
            while (db != null && db.Retirements != null)
            {
                // ToList takes a snapshot, so later changes to the game's collection show only
                // after LoadView runs again.
                Retirements = db.Retirements.ToList();
                break;
            }
        }

        public string SaveViewChanges()
        {
            // Nothing to save
            return string.Empty;
        }
        #endregion
    }
}
