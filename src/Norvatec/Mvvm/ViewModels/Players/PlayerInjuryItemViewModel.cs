using System;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// Keeps an editable copy of one player injury. Edits stay in this view model and reach the
    /// PlayerInjury only when SaveChanges runs.
    /// </summary>
    internal partial class PlayerInjuryItemViewModel : ViewModel
    {
        private readonly PlayerInjury playerInjury;

        private string   injuryName;
        private short    minimumNumberOfDays;
        private short    extraDays;
        private bool     treatmentByPhysio;
        private bool     treatmentBySpecialist;
        private bool     treatmentByInjection;
        private bool     treatmentByIsolation;
        /// <summary>
        /// Injury picked in the search dialog but not yet applied. Null means the current injury is
        /// kept.
        /// </summary>
        private Injury   newInjury;

        /// <summary>
        /// Gets the command to open the injury page.
        /// </summary>
        public ICommand OpenInjuryPageCommand { get; private set; }

        /// <summary>
        /// Gets the command to change the injury.
        /// </summary>
        public ICommand ChangeInjuryCommand { get; private set; }

        /// <summary>
        /// Gets the player injury.
        /// </summary>
        /// <value>The player injury.</value>
        public PlayerInjury PlayerInjury => playerInjury;

        /// <summary>
        /// Gets or sets the name of the injury.
        /// </summary>
        /// <value>The name of the injury.</value>
        public string InjuryName
        {
            get => injuryName;
            private set => this.RaiseAndSetIfChanged(ref injuryName, value, "InjuryName");
        }

        /// <summary>
        /// Gets or sets the minimum number of days.
        /// </summary>
        /// <value>The minimum number of days.</value>
        public short MinimumNumberOfDays
        {
            get => minimumNumberOfDays;
            set => this.RaiseAndSetIfChanged(ref minimumNumberOfDays, value, "MinimumNumberOfDays");
        }

        /// <summary>
        /// Gets or sets the extra days.
        /// </summary>
        /// <value>The extra days.</value>
        public short ExtraDays
        {
            get => extraDays;
            set => this.RaiseAndSetIfChanged(ref extraDays, value, "ExtraDays");
        }

        /// <summary>
        /// Gets or sets a value indicating whether [treatment by physio].
        /// </summary>
        /// <value><c>true</c> if [treatment by physio]; otherwise, <c>false</c>.</value>
        public bool TreatmentByPhysio
        {
            get => treatmentByPhysio;
            set => this.RaiseAndSetIfChanged(ref treatmentByPhysio, value, "TreatmentByPhysio");
        }

        /// <summary>
        /// Gets or sets a value indicating whether [treatment by specialist].
        /// </summary>
        /// <value><c>true</c> if [treatment by specialist]; otherwise, <c>false</c>.</value>
        public bool TreatmentBySpecialist
        {
            get => treatmentBySpecialist;
            set => this.RaiseAndSetIfChanged(ref treatmentBySpecialist, value, "TreatmentBySpecialist");
        }

        /// <summary>
        /// Gets or sets a value indicating whether [treatment by injection].
        /// </summary>
        /// <value><c>true</c> if [treatment by injection]; otherwise, <c>false</c>.</value>
        public bool TreatmentByInjection
        {
            get => treatmentByInjection;
            set => this.RaiseAndSetIfChanged(ref treatmentByInjection, value, "TreatmentByInjection");
        }

        /// <summary>
        /// Gets or sets a value indicating whether [treatment by isolation].
        /// </summary>
        /// <value><c>true</c> if [treatment by isolation]; otherwise, <c>false</c>.</value>
        public bool TreatmentByIsolation
        {
            get => treatmentByIsolation;
            set => this.RaiseAndSetIfChanged(ref treatmentByIsolation, value, "TreatmentByIsolation");
        }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        public void SaveChanges()
        {
            // The pending injury is applied before the fields. The fields still carry any edits
            // made after the pick, so they override the picked injury's defaults.
            if (newInjury != null)
            {
                playerInjury.Injury = newInjury;
                // Cleared so a later save does not reassign it. OpenInjuryPage then reads
                // playerInjury.Injury, which already holds the picked injury.
                newInjury           = null;
            }

            playerInjury.MinimumDays           = MinimumNumberOfDays;
            playerInjury.TreatmentBySpecialist = TreatmentBySpecialist;
            playerInjury.TreatmentByInjection  = TreatmentByInjection;
            playerInjury.ExtraDays             = ExtraDays;
            playerInjury.TreatmentByPhysio     = TreatmentByPhysio;
            playerInjury.TreatmentByIsolation  = TreatmentByIsolation;
        }

        /// <summary>
        /// Loads the view.
        /// </summary>
        private void LoadView()
        {
            if (playerInjury == null)
            {
                return;
            }

            // The fields are filled from the player injury itself, not from its injury type's
            // defaults.
            InjuryName            = playerInjury.Injury.Name;
            MinimumNumberOfDays   = playerInjury.MinimumDays;
            ExtraDays             = playerInjury.ExtraDays;
            TreatmentByIsolation  = playerInjury.TreatmentByIsolation;
            TreatmentByPhysio     = playerInjury.TreatmentByPhysio;
            TreatmentBySpecialist = playerInjury.TreatmentBySpecialist;
            TreatmentByInjection  = playerInjury.TreatmentByInjection;
            // Reloading discards any injury picked but not yet saved.
            newInjury             = null;
        }

        /// <summary>
        /// Changes the injury.
        /// </summary>
        private void ChangeInjury()
        {
            IGameEntity world = playerInjury?.Context;

            var viewModel = new SearchItemsViewModel(world, SearchItemType.Injuries)
                            {
                                Title       = LanguageText.GetText("/MainWindow/Attributes/Injury/Common/ChangeInjury/@Name"),
                                Description = LanguageText.GetText("/MainWindow/Attributes/Injury/Common/SearchInjuryMessage/@Name")
                            };

            // The dialog reports its result through ChangeObject_Completed.
            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeObject_Completed, null);
        }

        /// <summary>
        /// Changes the object_ completed.
        /// </summary>
        /// <param name="item">The item.</param>
        private void ChangeObject_Completed(SearchItemResultViewModel item)
        {
            // A null result leaves the name, days and treatments unchanged.
            if (item == null)
            {
                return;
            }

            // Results that are not an Injury are ignored.
            if (item.Object is Injury injury)
            {
                // Picking an injury replaces the days and all four treatments with that injury's
                // defaults, so unsaved edits to them are lost. InjuryName shows the new name while
                // the player injury keeps the old one until save.
                newInjury             = injury;
                TreatmentBySpecialist = injury.TreatmentBySpecialist;
                InjuryName            = injury.Name;
                TreatmentByPhysio     = injury.TreatmentByPhysio;
                MinimumNumberOfDays   = injury.MinimumDays;
                TreatmentByInjection  = injury.TreatmentByInjection;
                ExtraDays             = injury.ExtraDays;
                TreatmentByIsolation  = injury.TreatmentByIsolation;
            }
        }

        /// <summary>
        /// Opens the injury panel.
        /// </summary>
        private void OpenInjuryPage()
        {
            // A pending pick is preferred, so the page opened matches the name on screen.
            Injury injury = newInjury ?? playerInjury.Injury;

            ClickEventHub.Raise(this, new ItemClickedEventArgs(injury));
        }
    }
}
