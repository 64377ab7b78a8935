/*
 * Edits an official's personal details: names, birth date, nation, gender, city of birth and
 * favourite status. LoadView copies the official's values into bindable properties and clears
 * pending picks. The change commands open search dialogs whose results record a picked name
 * address or city, and SaveViewChanges writes the date, nation, gender and those picks back to the
 * official. When names are not addressable, typed names are instead written over the existing name
 * records, with field lengths capped at the current names' lengths. LoadView must run before
 * editing, since it fills the lists, values and max lengths the view binds to.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Officials;

internal class PersonalInformationViewModel :
    ViewModel, IGenericView, ISavableView {

    /// <summary>
    /// The official being edited: read by LoadView, written by SaveViewChanges, and its GameContext
    /// feeds every search dialog.
    /// </summary>
    private readonly Official currentOfficial;
    private Nation nation;
    private IEnumerable<Nation> availableCountries;
    private IEnumerable<PersonGender> availablegenderTypes;
    private bool isInFavourites;
    private int id;

    private string firstName;
    private string lastName;
    private string commonName;
    /// <summary>
    /// Text-length limits for the three name fields; only UpdateNamesMaxLength sets them.
    /// </summary>
    private int firstNameMaxLength;
    private int lastNameMaxLength;
    private int commonNameMaxLength;
    private string displayedName;
    private string cityOfBirth;
    private DateTime dateOfBirth;
    private PersonGender gender;

    public PersonalInformationViewModel(Official official) : base(true) {
        this.currentOfficial = official;
        this.ToggleFavouritesCommand = new DelegateCommand(ToggleFavourites, true);
        this.ChangeCommonNameCommand = new DelegateCommand(ChangeCommonName, true);
        this.ChangeLastNameCommand = new DelegateCommand(ChangeLastName, true);
        this.ChangeFirstNameCommand = new DelegateCommand(ChangeFirstName, true);
        this.ChangeCityOfBirthCommand = new DelegateCommand(ChangeCityOfBirth, true);
        // Copies the id as decimal text, so an id of 1234 becomes "1234" on the clipboard.
        this.CopyUidCommand = new DelegateCommand(() => Clipboard.Instance.SetText(Id.ToString()), true);
    }

    public ICommand ToggleFavouritesCommand { get; protected set; }
    public ICommand ChangeFirstNameCommand { get; protected set; }
    public ICommand ChangeLastNameCommand { get; protected set; }
    public ICommand ChangeCommonNameCommand { get; protected set; }
    public ICommand CopyUidCommand { get; private set; }
    public ICommand ChangeCityOfBirthCommand { get; protected set; }

    public IEnumerable<PersonGender> AvailableGenderTypes {
        get => availablegenderTypes;
        set => this.RaiseAndSetIfChanged(ref availablegenderTypes, value);
    }

    public PersonGender Gender {
        get => gender;
        set => this.RaiseAndSetIfChanged(ref gender, value);
    }

    public Nation Nation {
        get => nation;
        set => this.RaiseAndSetIfChanged(ref nation, value);
    }

    public IEnumerable<Nation> AvailableCountries {
        get => availableCountries;
        set => this.RaiseAndSetIfChanged(ref availableCountries, value);
    }

    public bool IsInFavourites {
        get => isInFavourites;
        set => this.RaiseAndSetIfChanged(ref isInFavourites, value);
    }

    public int Id {
        get => id;
        set => this.RaiseAndSetIfChanged(ref id, value);
    }

    public string DisplayedName {
        get => displayedName;
        set => this.RaiseAndSetIfChanged(ref displayedName, value);
    }

    public string FirstName {
        get => firstName;
        set => this.RaiseAndSetIfChanged(ref firstName, value);
    }

    public string LastName {
        get => lastName;
        set => this.RaiseAndSetIfChanged(ref lastName, value);
    }

    public string CommonName {
        get => commonName;
        set => this.RaiseAndSetIfChanged(ref commonName, value);
    }

    public string CityOfBirth {
        get => cityOfBirth;
        set => this.RaiseAndSetIfChanged(ref cityOfBirth, value);
    }

    public int FirstNameMaxLength {
        get => firstNameMaxLength;
        set => this.RaiseAndSetIfChanged(ref firstNameMaxLength, value);
    }

    public int LastNameMaxLength {
        get => lastNameMaxLength;
        set => this.RaiseAndSetIfChanged(ref lastNameMaxLength, value);
    }

    public int CommonNameMaxLength {
        get => commonNameMaxLength;
        set => this.RaiseAndSetIfChanged(ref commonNameMaxLength, value);
    }

    public DateTime DateOfBirth {
        get => dateOfBirth;
        set => this.RaiseAndSetIfChanged(ref dateOfBirth, value);
    }

    /// <summary>
    /// Address.Undefined means no first name was picked since the last load or save; any other
    /// value is written on save.
    /// </summary>
    public Address NewFirstNameAddress {
        get; set;
    }

    public Address NewLastNameAddress {
        get; set;
    }

    public Address NewCommonNameAddress {
        get; set;
    }

    /// <summary>
    /// City picked in the dialog and still unsaved; null means none, and SaveViewChanges then
    /// leaves the official's city alone.
    /// </summary>
    public City NewCityOfBirth {
        get; set;
    }

    public void LoadView() {
        Id = currentOfficial.Id;
        DisplayedName = currentOfficial.Name;
        FirstName = currentOfficial.FirstName;
        LastName = currentOfficial.LastName;
        CommonName = currentOfficial.CommonName;
        DateOfBirth = currentOfficial.Born;

        // Countries are sorted by name and materialised once, so the bound list stays stable
        // across later enumeration.
        AvailableCountries = currentOfficial.GameContext.Countries
            .OrderBy(x => x.Name)
            .ToList();
        Nation = currentOfficial.Nation;
        // A null city of birth gives a null CityOfBirth, not an exception.
        CityOfBirth = currentOfficial.CityOfBirth?.Name;

        FavoritesManager manager = FavoritesManager.GetInstance();
        IsInFavourites = manager.HasItem(currentOfficial.Id, FavouriteItemType.Official);

        // Every PersonGender value is listed, ordered by its underlying numeric value.
        AvailableGenderTypes = Enum.GetValues(typeof(PersonGender))
            .Cast<PersonGender>()
            .OrderBy(p => p);

        Gender = currentOfficial.Gender;

        // Discards picks left from a previous session so the next save does not write stale
        // addresses.
        NewFirstNameAddress = Address.Undefined;
        NewLastNameAddress = Address.Undefined;
        NewCommonNameAddress = Address.Undefined;
        NewCityOfBirth = null;
        // Must run after the names are assigned, because in the non-addressable mode the limits
        // are taken from the current name lengths.
        UpdateNamesMaxLength();
        ResetChangedProperties();
    }

    public string SaveViewChanges() {
        // ExecuteIfChangedIngame takes the property name, a getter and a setter on the official,
        // and the view value; its result seeds isChanged.
        bool isChanged = this.ExecuteIfChangedIngame(nameof(DateOfBirth),
            () => currentOfficial.Born,
            value => currentOfficial.Born = value,
            DateOfBirth);

        this.ExecuteIfChangedIngame(nameof(Nation),
            () => currentOfficial.Nation,
            value => currentOfficial.Nation = value,
            Nation);

        this.ExecuteIfChangedIngame(nameof(Gender),
            () => currentOfficial.Gender,
            value => currentOfficial.Gender = value,
            Gender);

        // A picked name is applied by pointing the official at another name record, not by editing
        // text.
        if (NewFirstNameAddress != Address.Undefined) {
            currentOfficial.FirstNameAddress = NewFirstNameAddress;
            isChanged = true;
        }

        if (NewLastNameAddress != Address.Undefined) {
            currentOfficial.LastNameAddress = NewLastNameAddress;
            isChanged = true;
        }

        if (NewCommonNameAddress != Address.Undefined) {
            currentOfficial.CommonNameAddress = NewCommonNameAddress;
            isChanged = true;
        }

        if (NewCityOfBirth is not null) {
            currentOfficial.CityOfBirth = NewCityOfBirth;
        }

        // In this mode, names cannot be repointed to new records, so edited text is typed over the
        // existing records; |= keeps isChanged true once any earlier step set it.
        if (!Config.Instance.AreNamesAddressable) {
            isChanged |= ExecuteNameChangeIfChangedInViewModel(nameof(FirstName),
                () => currentOfficial.FirstName,
                value => currentOfficial.FirstName = value,
                value => FirstName = value,
                FirstName,
                currentOfficial.FirstNameAddress,
                currentOfficial.GameContext);

            isChanged |= ExecuteNameChangeIfChangedInViewModel(nameof(LastName),
                () => currentOfficial.LastName,
                value => currentOfficial.LastName = value,
                value => LastName = value,
                LastName,
                currentOfficial.LastNameAddress,
                currentOfficial.GameContext);

            isChanged |= ExecuteNameChangeIfChangedInViewModel(nameof(CommonName),
                () => currentOfficial.CommonName,
                value => currentOfficial.CommonName = value,
                value => CommonName = value,
                CommonName,
                currentOfficial.CommonNameAddress,
                currentOfficial.GameContext);
        }
        // Clears the pending picks after writing them, so a second save without new picks writes
        // no address again, and recomputes the limits from the names now shown.
        NewFirstNameAddress = Address.Undefined;
        NewLastNameAddress = Address.Undefined;
        NewCommonNameAddress = Address.Undefined;
        NewCityOfBirth = null;
        UpdateNamesMaxLength();
        ResetChangedProperties();

        // Only a reported change raises the header event, so the header refreshes just when
        // something was written.
        if (isChanged) {
            HeaderChangedNotifier.Raise(this, HeaderChangedEventArgs.Default);
        }

        // An empty string is returned on every path.
        return string.Empty;
    }

    public void UpdateNamesMaxLength() {
        if (!Config.Instance.AreNamesAddressable) {
            // The limit equals the current name's length, so typed text cannot grow past the
            // existing record: "Smith" gives 5, and a null name gives 0.
            FirstNameMaxLength = FirstName?.Length ?? 0;
            LastNameMaxLength = LastName?.Length ?? 0;
            CommonNameMaxLength = CommonName?.Length ?? 0;
            return;
        }

        // With addressable names, each field allows up to 64 characters.
        FirstNameMaxLength = 64;
        LastNameMaxLength = 64;
        CommonNameMaxLength = 64;
    }

    #region Private Methods

    /// <summary>
    /// Types an edited name over the game's name record at nameAddress, when the user edited it
    /// and it differs from the game's. The game keeps the record's length, so the view then shows
    /// what the game holds. Returns whether it wrote. The record is written through the
    /// official's own context, which is gameContext.
    /// </summary>
    private bool ExecuteNameChangeIfChangedInViewModel(string propertyName, Func<string> getterAction, Action<string> setterAction, Action<string> viewModelSetterAction, string currentValue, Address nameAddress, GameContext gameContext) {
        // The flag is captured by the callback, because the callback cannot return a value to this
        // method.
        bool written = false;
        ExecuteIfChangedInViewModel(propertyName, () => {
            // Only a name that has a record in the game can be typed over.
            if (!nameAddress.IsValidPointer() || string.IsNullOrEmpty(currentValue) || currentValue == getterAction()) {
                return;
            }

            setterAction(currentValue);
            written = true;
        });

        if (written) {
            // After a write, the view takes the value back from the official, so it shows what the
            // record now holds rather than what was typed.
            viewModelSetterAction(getterAction());
        }

        return written;
    }

    /// <summary>
    /// IsInFavourites must already hold the wanted state when this runs: true adds the official
    /// under DisplayedName, false removes it.
    /// </summary>
    private void ToggleFavourites() {
        FavoritesManager manager = FavoritesManager.GetInstance();
        if (IsInFavourites) {
            manager.AddItem(Id, FavouriteItemType.Official, DisplayedName);
            return;
        }
        manager.RemoveItem(Id, FavouriteItemType.Official);
    }

    #region Change Name

    private void ChangeFirstName(object obj) {

        // Opens a search over first names in the official's game context; the result comes back
        // through ChangeFirstName_Completed.
        SearchItemsViewModel viewModel = new(currentOfficial?.GameContext, SearchItemType.PlayerFirstName) {
            Title = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/ChangeFirstName/@Name"),
            Description = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
        };

        DialogManager.Instance.ShowSearchItemsDialog(viewModel, ChangeFirstName_Completed);
    }

    /// <summary>
    /// A null result leaves everything unchanged; only a result with a valid address becomes the
    /// pending first name.
    /// </summary>
    private void ChangeFirstName_Completed(SearchItemResultViewModel item) {
        if (item is null) {
            return;
        }

        if (item.ItemAddress.IsValidPointer()) {
            NewFirstNameAddress = item.ItemAddress;
            FirstName = item.ObjectName;
            // Recomputed after FirstName changes, because in the non-addressable mode the limit
            // follows the new name's length.
            UpdateNamesMaxLength();
        }
    }

    private void ChangeLastName(object obj) {
        // Same flow as the first-name search, but over second names, with the result going to
        // ChangeLastName_Completed.
        SearchItemsViewModel viewModel = new(currentOfficial?.GameContext, SearchItemType.PlayerSecondName) {
            Title = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/ChangeLastName/@Name"),
            Description = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
        };

        DialogManager.Instance.ShowSearchItemsDialog(viewModel, ChangeLastName_Completed);
    }

    /// <summary>
    /// Records the picked last-name address and shows its text; invalid or null results change
    /// nothing.
    /// </summary>
    private void ChangeLastName_Completed(SearchItemResultViewModel item) {
        if (item is null) {
            return;
        }

        if (item.ItemAddress.IsValidPointer()) {
            NewLastNameAddress = item.ItemAddress;
            LastName = item.ObjectName;
            UpdateNamesMaxLength();
        }
    }

    private void ChangeCommonName(object obj) {
        // Same flow again, over common names, with the result going to ChangeCommonName_Completed.
        SearchItemsViewModel viewModel = new(currentOfficial?.GameContext, SearchItemType.PlayerCommonName) {
            Title = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/ChangeCommonName/@Name"),
            Description = LocalisationManager.Instance.GetString("/MainWindow/PlayerInformation/ChangeNames/SearchPlayersNamesMessage/@Name")
        };

        DialogManager.Instance.ShowSearchItemsDialog(viewModel, ChangeCommonName_Completed);
    }

    /// <summary>
    /// Records the picked common-name address and refreshes the limit to match the shown name.
    /// </summary>
    private void ChangeCommonName_Completed(SearchItemResultViewModel item) {
        if (item is null) {
            return;
        }

        if (item.ItemAddress.IsValidPointer()) {
            NewCommonNameAddress = item.ItemAddress;
            CommonName = item.ObjectName;
            UpdateNamesMaxLength();
        }
    }

    private void ChangeCityOfBirth(object obj) {
        // Opens a city search in the official's game context, with the result going to
        // ChangeCityOfBirth_Completed.
        SearchItemsViewModel viewModel = new(currentOfficial?.GameContext, SearchItemType.Cities) {
            Title = LocalisationManager.Instance.GetString("/MainWindow/Attributes/City/ChangeCity/@Name"),
            Description = LocalisationManager.Instance.GetString("/MainWindow/Attributes/City/SearchCityMessage/@Name")
        };

        DialogManager.Instance.ShowSearchItemsDialog(viewModel, ChangeCityOfBirth_Completed);
    }

    /// <summary>
    /// The city name is shown at once, but the official changes only on save.
    /// </summary>
    private void ChangeCityOfBirth_Completed(SearchItemResultViewModel item) {
        if (item is null) {
            return;
        }

        if (item.ItemAddress.IsValidPointer()) {
            CityOfBirth = item.ObjectName;
            // If the result object is not a City, this stays null and save skips the city.
            NewCityOfBirth = item.Object as City;
        }
    }

    #endregion

    #endregion Private Methods
}
