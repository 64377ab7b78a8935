using System;
using System.Collections.Generic;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class PersonalInformationViewModel : ViewModel
    {
        #region Fields
        Nation nation;
        IEnumerable<Nation> availableCountries;

        bool isInFavourites;

        int id;
        long value;
        long askValue;
        HairColour selectedHairColor;
        HairLength selectedHairLength;

        int selectedSkinColorIndex;

        string firstName;
        string lastName;
        string commonName;
        string displayedName;
        City cityOfBirth;

        DateTime dateOfBirth;
        short height;
        short weight;
        short daysInCountry;
        byte intCaps;
        byte intGoals;
        byte subCaps;
        byte subGoals;
        short ca;
        short pa;

        short homeReputation;
        short currentReputation;
        short worldReputation;

        IEnumerable<int> availableSkinColors;
        IEnumerable<HairColour> availableHairColors;
        IEnumerable<HairLength> availableHairLengths;

        // Needs the search context when changing names
        IGameEntity gameContext;
        #endregion

        #region Commands
        public ICommand ToggleFavouritesCommand { get; protected set; }

        public ICommand ChangeFirstNameCommand { get; protected set; }

        public ICommand ChangeLastNameCommand { get; protected set; }

        public ICommand ChangeCommonNameCommand { get; protected set; }
        #endregion

		#region Properties
		public Nation Nation { get => nation; set => RaiseAndSetIfChanged(ref nation, value); }

        public IEnumerable<Nation> AvailableCountries { get => availableCountries; set => RaiseAndSetIfChanged(ref availableCountries, value); }

        public IEnumerable<int> AvailableSkinColors { get => availableSkinColors; set => RaiseAndSetIfChanged(ref availableSkinColors, value); }

        public IEnumerable<HairColour> AvailableHairColors { get => availableHairColors; set => RaiseAndSetIfChanged(ref availableHairColors, value); }

        public IEnumerable<HairLength> AvailableHairLengths { get => availableHairLengths; set => RaiseAndSetIfChanged(ref availableHairLengths, value); }

        public bool IsInFavourites { get => isInFavourites; set => RaiseAndSetIfChanged(ref isInFavourites, value); }

        public int Id { get => id; set => RaiseAndSetIfChanged(ref id, value); }

        public string DisplayedName { get => displayedName; set => RaiseAndSetIfChanged(ref displayedName, value); }

        public string FirstName { get => firstName; set => RaiseAndSetIfChanged(ref firstName, value); }

        public string LastName { get => lastName; set => RaiseAndSetIfChanged(ref lastName, value); }

        public string CommonName { get => commonName; set => RaiseAndSetIfChanged(ref commonName, value); }

        public City CityOfBirth { get => cityOfBirth; set => RaiseAndSetIfChanged(ref cityOfBirth, value); }

        public DateTime DateOfBirth { get => dateOfBirth; set => RaiseAndSetIfChanged(ref dateOfBirth, value); }

        public short Height { get => height; set => RaiseAndSetIfChanged(ref height, value); }

        public short Weight { get => weight; set => RaiseAndSetIfChanged(ref weight, value); }

        public short DaysInCountry { get => daysInCountry; set => RaiseAndSetIfChanged(ref daysInCountry, value); }

        public byte IntCaps { get => intCaps; set => RaiseAndSetIfChanged(ref intCaps, value); }

        public byte IntGoals { get => intGoals; set => RaiseAndSetIfChanged(ref intGoals, value); }

        public byte SubCaps { get => subCaps; set => RaiseAndSetIfChanged(ref subCaps, value); }

        public byte SubGoals { get => subGoals; set => RaiseAndSetIfChanged(ref subGoals, value); }

        /// <summary>
        /// AbilityDifference is derived from CA and PA, so it is raised on every set, even when the
        /// value is unchanged.
        /// </summary>
        public short CA { get => ca; set
            {
                RaiseAndSetIfChanged(ref ca, value);
                RaisePropertyChanged("AbilityDifference");
            }
        }

        /// <summary>
        /// As with CA, PA feeds AbilityDifference.
        /// </summary>
        public short PA { get => pa; set
            {
                RaiseAndSetIfChanged(ref pa, value);
                RaisePropertyChanged("AbilityDifference");
            }
        }

        /// <summary>
        /// PA minus CA in brackets: PA 150 and CA 120 give "(30)", and CA 160 with PA 150 gives
        /// "(-10)". The shorts are subtracted as int, so the result cannot overflow.
        /// </summary>
        public string AbilityDifference
        {
            get
            {
                return string.Format("({0})", (PA - CA));
            }
        }
        
        public short HomeReputation { get => homeReputation; set => RaiseAndSetIfChanged(ref homeReputation, value); }

        public short CurrentReputation { get => currentReputation; set => RaiseAndSetIfChanged(ref currentReputation, value); }

        public short WorldReputation { get => worldReputation; set => RaiseAndSetIfChanged(ref worldReputation, value); }

        /// <summary>
        /// this.value is needed because the setter's own value parameter hides the field.
        /// </summary>
        public long Value { get => value; set => RaiseAndSetIfChanged(ref this.value, value); }

        public long AskValue { get => askValue; set => RaiseAndSetIfChanged(ref askValue, value); }

        public HairColour SelectedHairColor { get => selectedHairColor; set => RaiseAndSetIfChanged(ref selectedHairColor, value); }

        public HairLength SelectedHairLength { get => selectedHairLength; set => RaiseAndSetIfChanged(ref selectedHairLength, value); }

        public int SelectedSkinColorIndex { get => selectedSkinColorIndex; set => RaiseAndSetIfChanged(ref selectedSkinColorIndex, value); }

        /// <summary>
        /// Address of the name picked from the first-name search. It is set only together with
        /// FirstName and is left as it was when no valid name is chosen.
        /// </summary>
        public Address NewFirstNameAddress { get; set; }

        public Address NewLastNameAddress { get; set; }

        public Address NewCommonNameAddress { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Steps up by one. DecreaseAttributes mirrors this with minus one.
        /// </summary>
        public void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        public void DecreaseAttributes()
        {
            SetValues(-1, true);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The flag is read as the new state, so it must already be toggled when this runs: true
        /// adds the player and false removes it.
        /// </summary>
        private void ToggleFavourites()
        {
            var manager = FavoritesManager.getInstance();

            if (IsInFavourites)
                manager.AddItem(Id, "player", DisplayedName);
            else
                manager.RemoveItem(Id, "player");
        }

        private void ChangeFirstName(object obj)
        {
            // All three name searches run in the stored game context and share one message text.
            // They differ only in search type, title and completion handler.
            var viewModel = new SearchItemsViewModel(gameContext, SearchItemType.PlayerFirstName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeFirstName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeFirstName_Completed, null);
        }

        private void ChangeFirstName_Completed(SearchItemResultViewModel item)
        {
            // A null result or an address that is not a valid pointer leaves both the name and its
            // address as they were.
            if (item != null)
            {
                var address = item.ItemAddress;

                if(address.IsValidPointer())
                {
                    // Name and address are set together so the shown name matches the stored
                    // address.
                    FirstName = item.ObjectName;
                    NewFirstNameAddress = item.ItemAddress;
                }
            }
        }

        private void ChangeLastName(object obj)
        {
            var viewModel = new SearchItemsViewModel(gameContext, SearchItemType.PlayerSecondName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeLastName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeLastName_Completed, null);
        }

        private void ChangeLastName_Completed(SearchItemResultViewModel item)
        {
            // Same rule as the first name: only a valid address replaces the last name.
            if (item != null)
            {
                var address = item.ItemAddress;

                if (address.IsValidPointer())
                {
                    LastName = item.ObjectName;
                    NewLastNameAddress = item.ItemAddress;
                }
            }
        }

        private void ChangeCommonName(object obj)
        {
            var viewModel = new SearchItemsViewModel(gameContext, SearchItemType.PlayerCommonName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeCommonName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };

            CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeCommonName_Completed, null);
        }

        private void ChangeCommonName_Completed(SearchItemResultViewModel item)
        {
            // Same rule as the first name: only a valid address replaces the common name.
            if (item != null)
            {
                var address = item.ItemAddress;

                if (address.IsValidPointer())
                {
                    CommonName = item.ObjectName;
                    NewCommonNameAddress = item.ItemAddress;
                }
            }
        }
        #endregion
    }
}
