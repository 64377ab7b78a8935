/*
 * Holds a staff member's personal details for binding: names, sex, nation, city of birth, birth
 * date, licence, caps and goals, and the favourites flag. A name or the city is changed through a
 * search dialog that runs against the game context passed to the constructor. Each completion
 * callback ignores a null result or one whose address fails IsValidPointer. Otherwise it updates
 * the shown text and keeps the picked address or City in the New… properties. After each name
 * change the callbacks recompute the length limits, which depend on
 * Config.Instance.AreNamesAddressable. ToggleFavourites keeps the FavoritesManager entry, keyed by
 * Id and "staff", in step with IsInFavourites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Mvvm.Enums.Search;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal class PersonalInformationViewModel : ViewModel
    {
        /// <summary>
        /// The context is the one the name searches run against; the values come in through
        /// IdentitySelectors.CopyToViewModel.
        /// </summary>
        public PersonalInformationViewModel(IGameEntity context)
        {
            // Kept so that every search dialog opened from this view searches the same entity.
            gameContext = context;
            ToggleFavouritesCommand = new RelayCommand(ToggleFavourites, true);
            ChangeFirstNameCommand = new RelayCommand(ChangeFirstName, true);
            ChangeLastNameCommand = new RelayCommand(ChangeLastName, true);
            ChangeCommonNameCommand = new RelayCommand(ChangeCommonName, true);
            ChangeCityOfBirthCommand = new RelayCommand(ChangeCityOfBirth, true);
        }

        #region Properties

        public ICommand ToggleFavouritesCommand { get; protected set; }
        public ICommand ChangeFirstNameCommand { get; protected set; }
        public ICommand ChangeLastNameCommand { get; protected set; }
        public ICommand ChangeCommonNameCommand { get; protected set; }
        public ICommand ChangeCityOfBirthCommand { get; protected set; }

        #endregion
        
        #region Command Methods

        private void ToggleFavourites()
        {
            // The flag is read as the state to reach. True adds an entry labelled with
            // DisplayedName, and false removes it; both calls use Id and the "staff" category.
            if (IsInFavourites)
                FavoritesManager.getInstance().AddItem(Id, "staff", DisplayedName);
            else
                FavoritesManager.getInstance().RemoveItem(Id, "staff");
        }
        
        private void ChangeFirstName(object obj)
        {
            // Searches first names only; the title and description come from language text.
            var vm = new SearchItemsViewModel(gameContext, SearchItemType.PlayerFirstName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeFirstName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };
            
            // The dialog passes its result to ChangeFirstName_Completed, which decides whether
            // anything changes.
            CacheHolder.DialogService.ShowSearchItemsDialog(vm, ChangeFirstName_Completed, null);
        }
        
        private void ChangeFirstName_Completed(SearchItemResultViewModel item)
        {
            // With no result, the current name and the stored address stay as they were.
            if(item == null)
                return;
            
            // A result is taken only when its address passes IsValidPointer, so the shown name and
            // the stored address never disagree.
            if (item.ItemAddress.IsValidPointer())
            {
                FirstName = item.ObjectName;
                NewFirstNameAddress = item.ItemAddress;
                // Runs after FirstName changes, because with non-addressable names the limit
                // equals the new name's length.
                UpdateNamesMaxLength();
            }
        }
        
        private void ChangeLastName(object obj)
        {
            // Same flow as the first name, but searching last names.
            var vm = new SearchItemsViewModel(gameContext, SearchItemType.PlayerSecondName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeLastName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };
            
            CacheHolder.DialogService.ShowSearchItemsDialog(vm, ChangeLastName_Completed, null);
        }
        
        private void ChangeLastName_Completed(SearchItemResultViewModel item)
        {
            if(item == null)
                return;
            
            // The same pointer check keeps LastName and NewLastNameAddress paired.
            if (item.ItemAddress.IsValidPointer())
            {
                LastName = item.ObjectName;
                NewLastNameAddress = item.ItemAddress;
                UpdateNamesMaxLength();
            }
        }
        
        private void ChangeCommonName(object obj)
        {
            // Same flow again, for the common name.
            var vm = new SearchItemsViewModel(gameContext, SearchItemType.PlayerCommonName)
            {
                Title = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/ChangeCommonName/@Name"),
                Description = LanguageText.GetText("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
            };
            
            CacheHolder.DialogService.ShowSearchItemsDialog(vm, ChangeCommonName_Completed, null);
        }
        
        private void ChangeCommonName_Completed(SearchItemResultViewModel item)
        {
            if(item == null)
                return;
            
            // Only a valid address updates CommonName and its stored address.
            if (item.ItemAddress.IsValidPointer())
            {
                CommonName = item.ObjectName;
                NewCommonNameAddress = item.ItemAddress;
                UpdateNamesMaxLength();
            }
        }

        private void ChangeCityOfBirth(object obj)
        {
            // Searches cities instead of names; the city text uses its own language entries.
            var vm = new SearchItemsViewModel(gameContext, SearchItemType.Cities)
            {
                Title = LanguageText.GetText("/MainWindow/Attributes/City/ChangeCity/@Name"),
                Description = LanguageText.GetText("/MainWindow/Attributes/City/SearchCityMessage/@Name")
            };

            CacheHolder.DialogService.ShowSearchItemsDialog(vm, ChangeCityOfBirth_Completed, null);
        }

        /// <summary>
        /// The shown name and the picked city change together; the city is written on save.
        /// </summary>
        private void ChangeCityOfBirth_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // The max lengths are not recomputed here, since they only concern the three names.
            if (item.ItemAddress.IsValidPointer())
            {
                CityOfBirth = item.ObjectName;
                // If the picked object is not a City, this is null while CityOfBirth still shows
                // the picked name.
                NewCityOfBirth = item.Object as City;
            }
        }

        /// <summary>
        /// When names are not addressable, a typed name is capped at its current length; otherwise
        /// every name gets a flat limit of 64.
        /// </summary>
        public void UpdateNamesMaxLength()
        {
            // Example: when FirstName is "Lee" the limit becomes 3, and a null name gives 0.
            if (!Config.Instance.AreNamesAddressable)
            {
                FirstNameMaxLength = FirstName?.Length ?? 0;
                LastNameMaxLength = LastName?.Length ?? 0;
                CommonNameMaxLength = CommonName?.Length ?? 0;
                return;
            }

            // Addressable names all get the same cap, whatever their current length.
            FirstNameMaxLength = 64;
            LastNameMaxLength = 64;
            CommonNameMaxLength = 64;
        }
        #endregion
        
        #region Personal Properties
        
        /// <summary>
        /// Like every bindable property here, it is set through RaiseAndSetIfChanged on its backing
        /// field.
        /// </summary>
        public IEnumerable<PersonSex> AvailableSexTypes
        {
            get => availableSexTypes;
            set => RaiseAndSetIfChanged(ref availableSexTypes, value);
        }
        
        public IEnumerable<CoachingQualificationsEnum> AvailableLicenses
        {
            get => availableLicenses;
            set => RaiseAndSetIfChanged(ref availableLicenses, value);
        }
        
        public CoachingQualificationsEnum SelectedLicense
        {
            get => selectedLicense;
            set => RaiseAndSetIfChanged(ref selectedLicense, value);
        }
        
        public PersonSex Sex
        {
            get => sex;
            set => RaiseAndSetIfChanged(ref sex, value);
        }
        
        public Nation Nation
        {
            get => nation;
            set => RaiseAndSetIfChanged(ref nation, value);
        }
        
        public IEnumerable<Nation> AvailableCountries
        {
            get => availableCountries;
            set => RaiseAndSetIfChanged(ref availableCountries, value);
        }

        public string CityOfBirth
        {
            get => cityOfBirth;
            set => RaiseAndSetIfChanged(ref cityOfBirth, value);
        }

        public bool IsRetiringAfterSpellAtCurrentClub
        {
            get => isRetiringAfterSpellAtCurrentClub;
            set => RaiseAndSetIfChanged(ref isRetiringAfterSpellAtCurrentClub, value);
        }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// ToggleFavourites reads this flag to choose between adding and removing the favourites
        /// entry.
        /// </summary>
        public bool IsInFavourites
        {
            get => isInFavourites;
            set => RaiseAndSetIfChanged(ref isInFavourites, value);
        }

        /// <summary>
        /// Acts as the favourites key together with the "staff" category.
        /// </summary>
        public int Id
        {
            get => id;
            set => RaiseAndSetIfChanged(ref id, value);
        }
        
        /// <summary>
        /// Used as the label of the favourites entry when the entry is added.
        /// </summary>
        public string DisplayedName
        {
            get => displayedName;
            set => RaiseAndSetIfChanged(ref displayedName, value);
        }
        
        public string FirstName
        {
            get => firstName;
            set => RaiseAndSetIfChanged(ref firstName, value);
        }

        public string LastName
        {
            get => lastName;
            set => RaiseAndSetIfChanged(ref lastName, value);
        }

        public string CommonName
        {
            get => commonName;
            set => RaiseAndSetIfChanged(ref commonName, value);
        }

        /// <summary>
        /// Written by UpdateNamesMaxLength, either as the current name length or as 64.
        /// </summary>
        public int FirstNameMaxLength
        {
            get => firstNameMaxLength;
            set => RaiseAndSetIfChanged(ref firstNameMaxLength, value);
        }

        public int LastNameMaxLength
        {
            get => lastNameMaxLength;
            set => RaiseAndSetIfChanged(ref lastNameMaxLength, value);
        }

        public int CommonNameMaxLength
        {
            get => commonNameMaxLength;
            set => RaiseAndSetIfChanged(ref commonNameMaxLength, value);
        }

        public DateTime DateOfBirth
        {
            get => dateOfBirth;
            set => RaiseAndSetIfChanged(ref dateOfBirth, value);
        }

        /// <summary>
        /// Stored as byte, so caps and goals range from 0 to 255.
        /// </summary>
        public byte IntCaps
        {
            get => intCaps;
            set => RaiseAndSetIfChanged(ref intCaps, value);
        }

        public byte IntGoals
        {
            get => intGoals;
            set => RaiseAndSetIfChanged(ref intGoals, value);
        }

        public byte SubCaps
        {
            get => subCaps;
            set => RaiseAndSetIfChanged(ref subCaps, value);
        }

        public byte SubGoals
        {
            get => subGoals;
            set => RaiseAndSetIfChanged(ref subGoals, value);
        }



        #endregion
        
        #region Update Name Addresses
        
        /// <summary>
        /// Set only by the name callbacks, and only with an address that passed IsValidPointer;
        /// until a pick they keep their earlier value.
        /// </summary>
        public Address NewFirstNameAddress { get; set; }
        public Address NewLastNameAddress { get; set; }
        public Address NewCommonNameAddress { get; set; }

        /// <summary>
        /// The city picked in search; null until one is picked.
        /// </summary>
        public City NewCityOfBirth { get; set; }
        
        #endregion
        
        #region Private Fields

        private Nation nation;
        private IEnumerable<Nation> availableCountries;
        private IEnumerable<CoachingQualificationsEnum> availableLicenses;
        private IEnumerable<PersonSex> availableSexTypes;
        
        private bool isInFavourites;
        
        private int id;
        
        private string firstName;
        private string lastName;
        private string commonName;
        private string displayedName;
        private string cityOfBirth;
        private int firstNameMaxLength;
        private int lastNameMaxLength;
        private int commonNameMaxLength;
        private bool isRetiringAfterSpellAtCurrentClub;
        
        private DateTime dateOfBirth;
        
        private byte intCaps;
        private byte intGoals;
        private byte subCaps;
        private byte subGoals;
        private CoachingQualificationsEnum selectedLicense;
        
        private PersonSex sex;
        
        /// <summary>
        /// Used only as the search scope for the four search dialogs.
        /// </summary>
        private IGameEntity gameContext;
        #endregion
    }
}
