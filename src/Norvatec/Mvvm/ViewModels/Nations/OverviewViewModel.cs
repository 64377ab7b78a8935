/*
 * Holds a nation's overview values as individually bindable properties, plus the fixed choice
 * lists for three enum selectors. The constructor fills those lists and creates the favourites
 * command. Every other value arrives through its property setter, and each setter goes through
 * RaiseAndSetIfChanged. Nothing in the class reads a Nation directly, so whoever creates it must
 * assign the fields, including Id and Name, before the favourites command is used.
 * ToggleFavourites then pushes the current IsInFavourites state into the FavoritesManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;

namespace Norvatec.Mvvm.ViewModels.Nations
{
  internal class OverviewViewModel : ViewModel
  {
    private string                                           name;
    private int                                              id;
    private string                                           capitalName;
    private string                                           continentName;
    /// <summary>
    /// Each enum comes as a pair: an option list for a selector and the currently chosen value.
    /// </summary>
    private IEnumerable<CountryImportance>                   importanceTypes;
    private CountryImportance                                nationImportance;
    private IEnumerable<CountryDevelopment>                  developmentTypes;
    private CountryDevelopment                               nationDevelopment;
    private IEnumerable<GainNationalityType>                 gainNationalityTypes;
    private GainNationalityType                              gainNationalityType;
    /// <summary>
    /// The backing types bound what can be stored. Byte fields hold 0 to 255, sbyte fields hold
    /// -128 to 127, and short fields hold -32768 to 32767. For example, an FIFAPosition of 300
    /// cannot be assigned without an explicit narrowing conversion.
    /// </summary>
    private byte                                             economy;
    private byte                                             faFinancialPower;
    private sbyte                                            yearsToGainNationality;
    private bool                                             doesNotAllowDualNationality;
    private byte                                             fifaPosition;
    private int                                              fifaPoints;
    private short                                            yearAffiliatedFIFA;
    private short                                            yearAffiliatedFederation;
    private short                                            yearAssociationFormed;
    private byte                                             forgeinManagerLikelihood;
    private sbyte                                            faPatience;
    private byte                                             youthRating;
    private sbyte                                            maxYouthAge;
    private int                                              averageAttendance;
    private int                                              minAttendance;
    private int                                              maxAttendance;
    private bool                                             isInFavourites;

    public OverviewViewModel()
    {
      // Enum.GetValues returns an untyped Array, so Cast is needed to get typed values. OrderBy
      // sorts by the underlying numeric value. The queries are deferred, so each enumeration by a
      // bound list re-runs them.
      ImportanceTypes        = Enum.GetValues(typeof(CountryImportance)).Cast<CountryImportance>().OrderBy(p => p);
      DevelopmentTypes       = Enum.GetValues(typeof(CountryDevelopment)).Cast<CountryDevelopment>().OrderBy(p => p);
      GainNationalityTypes   = Enum.GetValues(typeof(GainNationalityType)).Cast<GainNationalityType>().OrderBy(p => p);
      ToggleFavouritesCommand = new RelayCommand(ToggleFavourites, true);
    }

    /// <summary>
    /// The protected setter lets a derived class replace the command after construction.
    /// </summary>
    public ICommand ToggleFavouritesCommand { get; protected set; }

    public string Name
    {
      get => name;

      set => this.RaiseAndSetIfChanged(ref name, value);
    }

    public int Id
    {
      get => id;

      set => this.RaiseAndSetIfChanged(ref id, value);
    }

    public string CapitalName
    {
      get => capitalName;

      set => this.RaiseAndSetIfChanged(ref capitalName, value);
    }

    public string ContinentName
    {
      get => continentName;

      set => this.RaiseAndSetIfChanged(ref continentName, value);
    }

    public IEnumerable<CountryImportance> ImportanceTypes
    {
      get => importanceTypes;

      set => this.RaiseAndSetIfChanged(ref importanceTypes, value);
    }

    public CountryImportance NationImportance
    {
      get => nationImportance;

      set => this.RaiseAndSetIfChanged(ref nationImportance, value);
    }

    public IEnumerable<CountryDevelopment> DevelopmentTypes
    {
      get => developmentTypes;

      set => this.RaiseAndSetIfChanged(ref developmentTypes, value);
    }

    public CountryDevelopment NationDevelopment
    {
      get => nationDevelopment;

      set => this.RaiseAndSetIfChanged(ref nationDevelopment, value);
    }

    public byte Economy
    {
      get => economy;

      set => this.RaiseAndSetIfChanged(ref economy, value);
    }

    public byte FAFinancialPower
    {
      get => faFinancialPower;

      set => this.RaiseAndSetIfChanged(ref faFinancialPower, value);
    }

    public sbyte YearsToGainNationality
    {
      get => yearsToGainNationality;

      set => this.RaiseAndSetIfChanged(ref yearsToGainNationality, value);
    }

    public IEnumerable<GainNationalityType> GainNationalityTypes
    {
      get => gainNationalityTypes;

      set => this.RaiseAndSetIfChanged(ref gainNationalityTypes, value);
    }

    /// <summary>
    /// This property shares its name with its enum type. C# resolves the name to the type inside
    /// typeof and generic arguments, which is why the constructor and field declarations still
    /// compile.
    /// </summary>
    public GainNationalityType GainNationalityType
    {
      get => gainNationalityType;

      set => this.RaiseAndSetIfChanged(ref gainNationalityType, value);
    }

    public bool DoesNotAllowDualNationality
    {
      get => doesNotAllowDualNationality;

      set => this.RaiseAndSetIfChanged(ref doesNotAllowDualNationality, value);
    }

    public byte FIFAPosition
    {
      get => fifaPosition;

      set => this.RaiseAndSetIfChanged(ref fifaPosition, value);
    }

    public int FIFAPoints
    {
      get => fifaPoints;

      set => this.RaiseAndSetIfChanged(ref fifaPoints, value);
    }

    public short YearAffiliatedFIFA
    {
      get => yearAffiliatedFIFA;

      set => this.RaiseAndSetIfChanged(ref yearAffiliatedFIFA, value);
    }

    public short YearAffiliatedFederation
    {
      get => yearAffiliatedFederation;

      set => this.RaiseAndSetIfChanged(ref yearAffiliatedFederation, value);
    }

    public short YearAssociationFormed
    {
      get => yearAssociationFormed;

      set => this.RaiseAndSetIfChanged(ref yearAssociationFormed, value);
    }

    public byte ForgeinManagerLikelihood
    {
      get => forgeinManagerLikelihood;

      set => this.RaiseAndSetIfChanged(ref forgeinManagerLikelihood, value);
    }

    public sbyte FAPatience
    {
      get => faPatience;

      set => this.RaiseAndSetIfChanged(ref faPatience, value);
    }

    public byte YouthRating
    {
      get => youthRating;

      set => this.RaiseAndSetIfChanged(ref youthRating, value);
    }

    public sbyte MaxYouthAge
    {
      get => maxYouthAge;

      set => this.RaiseAndSetIfChanged(ref maxYouthAge, value);
    }

    public int AverageAttendance
    {
      // No setter relates AverageAttendance to MinAttendance or MaxAttendance. Each stores its
      // value independently, so a minimum above the maximum is accepted.
      get => averageAttendance;

      set => this.RaiseAndSetIfChanged(ref averageAttendance, value);
    }

    public int MinAttendance
    {
      get => minAttendance;

      set => this.RaiseAndSetIfChanged(ref minAttendance, value);
    }

    public int MaxAttendance
    {
      get => maxAttendance;

      set => this.RaiseAndSetIfChanged(ref maxAttendance, value);
    }

    /// <summary>
    /// Holds the state the favourites toggle should reach. ToggleFavourites acts on this current
    /// value instead of flipping it, so a bound checkbox must update the property before the
    /// command runs.
    /// </summary>
    public bool IsInFavourites
    {
      get => isInFavourites;

      set => this.RaiseAndSetIfChanged(ref isInFavourites, value);
    }

    /// <summary>
    /// If IsInFavourites is already true when this runs, the nation is added. If it is false, the
    /// nation is removed.
    /// </summary>
    private void ToggleFavourites()
    {
      var manager = FavoritesManager.getInstance();

      // The entry is keyed by Id together with the "nation" category, and the add call also passes
      // Name. If Id was never assigned, it is 0, and both the add and the remove act on entry 0.
      if (IsInFavourites)
      { manager.AddItem(Id, "nation", Name); }
      else
      { manager.RemoveItem(Id, "nation"); }
    }
  }
}
