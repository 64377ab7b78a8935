/*
 * Edits one retirement record: LoadView copies the stored date into this view model, and a
 * replacement person can be picked through a player search dialog. The picked person is held in
 * newPerson and shown through PersonName. Neither the picked person nor the edited date reaches
 * the Retire object until SaveViewChanges writes them back.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    /// <summary>
    /// ViewModel used to display retire date of a player.
    /// </summary>
    internal class RetirementViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields
        /// <summary>
        /// The retirement reference.
        /// </summary>
        private readonly Retire retirement;

        /// <summary>
        /// The newly selected person.
        /// </summary>
        private Person newPerson;
        /// <summary>
        /// Working copy of the retirement date; edits stay here until SaveViewChanges copies it to
        /// the retirement.
        /// </summary>
        private DateTime date;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <c>RetirementViewModel</c> class.
        /// </summary>
        /// <param name="retirement">The retirement reference.</param>
        public RetirementViewModel(Retire retirement)
        {
            this.retirement = retirement;

            ChangePersonCommand = new RelayCommand2(
                ChangePerson,
                true
            );
        }
        #endregion

        #region Commands
        /// <summary>
        /// Command used to change the person.
        /// </summary>
        public ICommand ChangePersonCommand
        {
            get; private set;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the name of the person.
        /// </summary>
        public string PersonName
        {
            get
            {
                var person = retirement.Person;

                // A pending choice from the search dialog takes precedence over the stored person,
                // so the view shows the new name before anything is saved.
                if (newPerson != null)
                    person = newPerson;

                // Yields null when there is neither a pending person nor a stored one.
                var personName = person?.DisplayedName ?? null;

                return personName;
            }
        }

        /// <summary>
        /// Gets or sets retirement date.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref date, value);
            }
        }
        #endregion

        #region Public Methods
        public void LoadView()
        {
            if (retirement == null)
                return;

            // Assigning the field directly skips RaiseAndSetIfChanged, so no change notification
            // for Date is raised here.
            date = retirement.Date;
        }

        public string SaveViewChanges()
        {
            // The person is replaced only when a new one was picked, while the date is written on
            // every save.
            if (newPerson != null)
            {
                retirement.Person = newPerson;
            }

            retirement.Date = Date;

            return LanguageText.GetText("/MainWindow/Attributes/RetireDates/SaveMessage/@Name");
        }
        #endregion

        #region Private Properties
        private Person NewPerson
        {
            get
            {
                return newPerson;
            }
            set
            {
                // PersonName is computed from newPerson and has no setter of its own, so its
                // change notification is raised here by hand.
                newPerson = value;
                RaisePropertyChanged(nameof(PersonName));
            }
        }
        #endregion

        #region Private Methods
        private void ChangePerson()
        {
            // The search runs against the database context of the currently retired person; when
            // that person is null, the context passed to the search is null too.
            var runDatabase = retirement.Person?.Context;
            var searchPerson = new SearchItemsViewModel(
                runDatabase,
                SearchItemType.Players
            )
            {
                Title = LanguageText.GetText("/MainWindow/Swap/SearchPlayer/@Name"),
                Description = LanguageText.GetText("/MainWindow/Swap/TypeNameOfPlayer/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(
                searchPerson, 
                ChangePerson_Completed,
                null
            );
        }

        private void ChangePerson_Completed(SearchItemResultViewModel item)
        {
            // A null result, or an object that is not a Person, leaves any earlier pick unchanged.
            if (item == null)
                return;

            var person = item.Object as Person;

            if (person != null)
            {
                NewPerson = person;
            }
        }
        #endregion
    }
}
