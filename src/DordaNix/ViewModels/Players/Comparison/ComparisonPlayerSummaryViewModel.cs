/*
 * Presents one player's headline details in a player comparison as bindable properties, along with
 * commands that open the player, the club and the nation. Nothing is filled in at construction.
 * LoadView copies the name, birth date with age, nation and asking price, then reads the club and
 * contract figures from the player's current contract. The club command and HasContract both
 * depend on the club found there, so they reflect the last LoadView.
 */
using System;
using System.Windows.Input;
using DordaNix;
using DordaNix.Localization;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.ViewModels.Players.Comparison;

internal sealed class ComparisonPlayerSummaryViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Player player;

    private string bornAndAge;
    private string name;
    private string clubName;
    private string nationality;
    /// <summary>
    /// Club of the contract chosen in UpdateContractDetails, or null when there is none; changes to
    /// it are announced through HasContract explicitly.
    /// </summary>
    private AbstractClub? playerClub;
    private DateTime contractEndDate;
    private decimal contractWages;
    private decimal askingPrice;
    private PlayingTime contractPlayingTime;
        
    public ComparisonPlayerSummaryViewModel(Player player) : base(false)
    {
        this.player = player;

        OpenPlayerCommand = new RelayCommand(() => { NavigationManager.OpenItem(this, new ItemClickedEventArgs(this.player)); }, true);
        // The club is read when the command runs, not when it is built, so before LoadView, or for
        // a player without a contract, the command does nothing.
        OpenClubCommand = new RelayCommand(() =>
        {
            if (playerClub != null)
            {
                NavigationManager.OpenItem(this, new ItemClickedEventArgs(playerClub));
            }
        }, true);
        OpenNationCommand = new RelayCommand(() => { NavigationManager.OpenItem(this, new ItemClickedEventArgs(this.player.Nation)); }, true);
    }

    public string Name
    {
        get => name;
        set => RaiseAndSetIfChanged(ref name, value);
    }

    public string BornAndAge
    {
        get => bornAndAge;
        set => RaiseAndSetIfChanged(ref bornAndAge, value);
    }

    public decimal AskingPrice
    {
        get => askingPrice;
        set => RaiseAndSetIfChanged(ref askingPrice, value);
    }

    public DateTime ContractEndDate
    {
        get => contractEndDate;
        set => RaiseAndSetIfChanged(ref contractEndDate, value);
    }

    public decimal ContractWages
    {
        get => contractWages;
        set => RaiseAndSetIfChanged(ref contractWages, value);
    }

    public string ClubName
    {
        get => clubName;
        set => RaiseAndSetIfChanged(ref clubName, value);
    }

    public string Nationality
    {
        get => nationality;
        set => RaiseAndSetIfChanged(ref nationality, value);
    }

    public PlayingTime ContractPlayingTime
    {
        get => contractPlayingTime;
        set => RaiseAndSetIfChanged(ref contractPlayingTime, value);
    }

    public ICommand OpenPlayerCommand { get; private set; }

    public ICommand OpenClubCommand { get; private set; }

    public ICommand OpenNationCommand { get; private set; }

    public bool HasContract => playerClub != null;
    
    public void LoadView()
    {
        Name = player.DisplayedName;
        // For example, an age of 27 yields the short birth date, then " (27 ", the localized word
        // for years and ")".
        BornAndAge = $"{player.Born.ToShortDateString()} ({player.Age} {LanguageManager.Strings.Years})";
        Nationality = player.Nation.ShortName;
        AskingPrice = player.AskingPrice;

        UpdateContractDetails();
    }

    public string SaveViewChanges()
    {
        return string.Empty;
    }
        
    private void UpdateContractDetails()
    {
        // A loan contract takes precedence over the permanent one. When LoanContract is null, the
        // cast yields null and ?? falls back to FullContract, so the player is treated as free
        // only when both are null.
        var contract = (FullContract)player.LoanContract ?? player.FullContract;
        if (contract != null)
        {
            playerClub = contract.Club;
            ClubName = playerClub?.ShortName;
            ContractEndDate = contract.ContractExpiryDate;
            ContractWages = contract.WagePerWeek;
            ContractPlayingTime = contract.AgreedPlayingTime;
        }
        else
        {
            // Without a contract, only the club and its name change; the end date, wages and
            // playing time keep whatever values they held before.
            playerClub = null;
            ClubName = LanguageManager.Strings.FreePlayer;
        }

        // HasContract is computed from playerClub rather than stored, so it has to be announced by
        // hand here for bindings to re-read it.
        RaisePropertyChanged(nameof(HasContract));
    }
}
