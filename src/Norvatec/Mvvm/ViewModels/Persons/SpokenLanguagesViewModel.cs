using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    /// <summary>
    /// ViewModel used to display languages and language degree spoken by a person.
    /// </summary>
    internal partial class SpokenLanguagesViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Fields
        private readonly Person person;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <c>SpokenLanguagesViewModel</c> class.
        /// </summary>
        /// <param name="person">A person reference.</param>
        public SpokenLanguagesViewModel(Person person)
        {
            this.person = person;

            AddSpokenLanguageCommand = new RelayCommand2(
                AddLanguage,
                true
            );

            RemoveSpokenLanguagesCommand = new RelayCommand2(
                RemoveSelectedLanguages,
                true
            );
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Command used to add a spoken language.
        /// </summary>
        public ICommand AddSpokenLanguageCommand
        {
            get; private set;
        }

        /// <summary>
        /// Command used to remove spoken languages.
        /// </summary>
        public ICommand RemoveSpokenLanguagesCommand
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets spoken languages reference.
        /// </summary>
        public ObservableCollection<SpokenLanguageItemViewModel> Items
        {
            get
            {
                return items;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref items, value);
            }
        }

        /// <summary>
        /// Gets or sets selected spoken language reference.
        /// </summary>
        public ObservableCollection<SpokenLanguageItemViewModel> SelectedItems
        {
            get
            {
                return selectedItems;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref selectedItems, value);
            }
        }
        #endregion

        #region Public Methods
        public string SaveViewChanges()
        {
            foreach (var item in Items)
            {
                // Each item decides on its own whether to write. Items without a selected language
                // are left unchanged.
                item.SaveViewChanges();
            }

            return string.Empty;
        }
        #endregion

        #region Private Methods
        private void AddLanguage()
        {
            if (person == null)
                return;

            // Takes the first language line of the person
            var firstLanguageEmpty = person.Languages .FirstOrDefault();

            // If there is none, takes the first one of a player who speaks any language
            if (firstLanguageEmpty == null)
            {
                // Falls back to the first language of any player who has at least one. If no
                // player has any, the template stays null.
                var languages = person.Context.Players
                    .Where(p => p.Languages.Count > 0)
                    .FirstOrDefault()
                    ?.Languages;

                firstLanguageEmpty = languages?.FirstOrDefault();
            }

            var newSpokenLanguageAddress = person.Languages 
                .AllocateNewObject(firstLanguageEmpty);

            // An address above Address.Zero means the allocation succeeded. Otherwise no view item
            // is added.
            if (newSpokenLanguageAddress > Address.Zero)
            {
                // The new entry is looked up by the address it was given, not by position in the
                // list.
                var addedSpokenLanguage = person.Languages
                    .FirstOrDefault(p => p.Address == newSpokenLanguageAddress);

                var itemSpokenLanguage = new SpokenLanguageItemViewModel(
                    addedSpokenLanguage
                );

                Items.Add(itemSpokenLanguage);
            }
        }

        private void RemoveSelectedLanguages()
        {
            if (person == null)
                return;

            // Works on a copy, so removing from Items cannot disturb the iteration even if
            // SelectedItems changes meanwhile.
            var selectedItemsList = SelectedItems.ToList();
            var languages = person.Languages;

            foreach (var item in selectedItemsList)
            {
                // The entry is released from the person's data before its view item is removed.
                languages.Release(item.LanguageSpoken);
                Items.Remove(item);
            }

            SelectedItems.Clear();
        }
        #endregion
    }
}
