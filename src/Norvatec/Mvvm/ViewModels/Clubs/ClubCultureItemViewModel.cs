/*
 * Wraps one club culture item as an editable view model: it copies the item's fields into bindable
 * properties, lets the user edit them, and writes back only the edited ones. Changing Type
 * recomputes which extra inputs apply: a referenced competition, nation, continent or club, a
 * maximum age or a minimum number of years. The referenced item is chosen through a search dialog,
 * and its name is looked up in the item's game context. LoadView and SaveChanges both end by
 * resetting change tracking, so each save writes only what was edited since the last load or save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using Application = LanguageText;

namespace Norvatec.Mvvm.ViewModels.Clubs;

internal class ClubCultureItemViewModel : ViewModel
{
    private readonly ClubCultureItem clubCultureItem;

    /// <summary>
    /// Setting Type through its property also recomputes the referenced-item and age/minimum
    /// visibility flags.
    /// </summary>
    private ClubCultureItemType type;
    private ClubCultureItemDatabaseIdType referencedItemType;

    private IEnumerable<ClubCultureItemType> availableTypes;
    private IEnumerable<ClubCultureItemSourceType> availableSourceTypes;
    private byte importance;
    private ClubCultureItemSourceType sourceType;
    /// <summary>
    /// Shared backing field for both MaxAge and Minimum, which map to the single Value of the
    /// culture item.
    /// </summary>
    private int value;
    private DateTime startDate;
    private DateTime endDate;
    private bool isObjectiveForCompetition;
    private string referencedItemName;
    private bool showReferencedItem;
    private bool showMaxAge;
    private bool showMinimumYears;
    private int referencedItemDatabaseId;

    public ClubCultureItemViewModel(ClubCultureItem clubCultureItem) : base(isEditable: true)
    {
        this.clubCultureItem = clubCultureItem;

        // Set before LoadView runs, because UpdateShowReferencedItem reads this flag when LoadView
        // assigns Type.
        IsObjectiveForCompetition = ClubCultureItem.TypeIsFromCompetitionObjective(clubCultureItem.Type);
        // The list of selectable types is fixed for the object's lifetime: competition-objective
        // types or all the others, never both.
        availableTypes = GetAvailableTypesForItem(isObjectiveForCompetition);
        availableSourceTypes = Array.Empty<ClubCultureItemSourceType>();
        ChangeItemCommand = new RelayCommand(ChangeReferencedItem, true);
        LoadView();
    }

    public ICommand ChangeItemCommand { get; private set; }

    public IEnumerable<ClubCultureItemType> AvailableTypes
    {
        get => availableTypes;
        set => RaiseAndSetIfChanged(ref availableTypes, value);
    }

    public IEnumerable<ClubCultureItemSourceType> AvailableSourceTypes
    {
        get => availableSourceTypes;
        set => RaiseAndSetIfChanged(ref availableSourceTypes, value);
    }

    public DateTime StartDate
    {
        get => startDate;
        set => RaiseAndSetIfChanged(ref startDate, value);
    }

    public DateTime EndDate
    {
        get => endDate;
        set => RaiseAndSetIfChanged(ref endDate, value);
    }

    public byte Importance
    {
        get => importance;
        set => RaiseAndSetIfChanged(ref importance, value);
    }

    public ClubCultureItemSourceType SourceType
    {
        get => sourceType;
        set => RaiseAndSetIfChanged(ref sourceType, value);
    }

    /// <summary>
    /// MaxAge and Minimum read and write the same field, so setting one changes the other.
    /// </summary>
    public int MaxAge
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    public int Minimum
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    public bool ShowReferencedItem
    {
        get => showReferencedItem;
        set => RaiseAndSetIfChanged(ref showReferencedItem, value);
    }

    public bool ShowMaxAge
    {
        get => showMaxAge;
        set => RaiseAndSetIfChanged(ref showMaxAge, value);
    }

    public bool ShowMinimum
    {
        get => showMinimumYears;
        set => RaiseAndSetIfChanged(ref showMinimumYears, value);
    }

    public bool IsObjectiveForCompetition
    {
        get => isObjectiveForCompetition;
        private set => RaiseAndSetIfChanged(ref isObjectiveForCompetition, value);
    }

    public ClubCultureItemType Type
    {
        get => type;
        // The follow-up updates run even when the value is unchanged, so assigning the same Type
        // re-applies the visibility rules.
        set
        {
            RaiseAndSetIfChanged(ref type, value);

            UpdateShowReferencedItem();
            UpdateMaxAgeAndMinimumYears();
        }
    }

    /// <summary>
    /// Values outside -1..50 are reset to -1, but only while that input is shown; for example 75
    /// becomes -1, and 30 is kept.
    /// </summary>
    private void UpdateMaxAgeAndMinimumYears()
    {
        ShowMaxAge = ClubCultureItem.TypeRequiresAge(Type);
        ShowMinimum = ClubCultureItem.TypeRequiresMinimumYears(Type);

        if (ShowMaxAge && (MaxAge > 50 || MaxAge < -1))
        {
            MaxAge = -1;
        }

        if (ShowMinimum && (Minimum > 50 || Minimum < -1))
        {
            Minimum = -1;
        }
    }

    public ClubCultureItemDatabaseIdType ReferencedItemType
    {
        get => referencedItemType;
        set => RaiseAndSetIfChanged(ref referencedItemType, value);
    }

    public int ReferencedItemDatabaseId
    {
        get => referencedItemDatabaseId;
        set => RaiseAndSetIfChanged(ref referencedItemDatabaseId, value);
    }

    public string ReferencedItemName
    {
        get => referencedItemName;
        set => RaiseAndSetIfChanged(ref referencedItemName, value);
    }

    public void LoadView()
    {
        // Type is assigned first, so its setter's changes to ReferencedItemType are then
        // overwritten by the stored value on the next line.
        Type = clubCultureItem.Type;
        ReferencedItemType = clubCultureItem.ItemDatabaseIdType;
        Importance = clubCultureItem.Importance;
        SourceType = clubCultureItem.SourceType;
        StartDate = clubCultureItem.StartDate;
        EndDate = clubCultureItem.EndDate;
        // Both assignments load the same Value into the shared field.
        MaxAge = clubCultureItem.Value;
        Minimum = clubCultureItem.Value;
        // Resolves the name using the ReferencedItemType assigned just above, so this call must
        // stay after that line.
        SetReferencedItemDetails(clubCultureItem.ItemDatabaseId);
        // Clears the change flags raised by loading, so SaveChanges treats the loaded values as
        // unedited.
        ResetChangedProperties();
    }

    public void SaveChanges()
    {
        // Each write-back runs only if that property was changed in this view model since the last
        // reset.
        ExecuteIfChangedInViewModel(nameof(Importance), () => { clubCultureItem.Importance = Importance; });
        ExecuteIfChangedInViewModel(nameof(SourceType), () => { clubCultureItem.SourceType = SourceType; });
        ExecuteIfChangedInViewModel(nameof(Type), () => { clubCultureItem.Type = Type; });
        ExecuteIfChangedInViewModel(nameof(StartDate), () => { clubCultureItem.StartDate = StartDate; });
        ExecuteIfChangedInViewModel(nameof(EndDate), () => { clubCultureItem.EndDate = EndDate; });
        // The lambda's value is the shared field, so MaxAge and Minimum edits write the same
        // number to the item's Value.
        ExecuteIfChangedInViewModel(nameof(MaxAge), () => { clubCultureItem.Value = value; });
        ExecuteIfChangedInViewModel(nameof(Minimum), () => { clubCultureItem.Value = value; });
        ExecuteIfChangedInViewModel(nameof(ReferencedItemType), () => { clubCultureItem.ItemDatabaseIdType = ReferencedItemType; });
        // Narrowed to short: -1 stays -1, while ids outside the short range wrap around.
        ExecuteIfChangedInViewModel(nameof(ReferencedItemDatabaseId), () => { clubCultureItem.ItemDatabaseId = (short)ReferencedItemDatabaseId; });
        ResetChangedProperties();
    }

    /// <summary>
    /// Two view models match when their items share a MemoryAddress, even if the item objects are
    /// different instances; a null on either side gives false.
    /// </summary>
    internal bool IsSameClubCultureItem(ClubCultureItemViewModel? cultureItemViewModel)
    {
        if (cultureItemViewModel?.clubCultureItem == null || clubCultureItem is null)
        {
            return false;
        }

        return cultureItemViewModel.clubCultureItem.MemoryAddress == clubCultureItem.MemoryAddress;
    }

    /// <summary>
    /// A negative id or a type with no lookup branch gives an empty name; otherwise the first
    /// entity in the matching game-context collection with that id supplies it, and a missed lookup
    /// also gives an empty name.
    /// </summary>
    private string GetNameForItem(ClubCultureItemDatabaseIdType itemType, int itemItemDatabaseId)
    {
        var name = string.Empty;

        if (itemItemDatabaseId >= 0)
        {
            if (itemType == ClubCultureItemDatabaseIdType.Competition)
            {
                var league = clubCultureItem.GameContext.Leagues.FirstOrDefault(x => x.ItemDatabaseId == itemItemDatabaseId);
                name = league?.Name;
            }
            else if (itemType == ClubCultureItemDatabaseIdType.Nation)
            {
                var nation = clubCultureItem.GameContext.Nations.FirstOrDefault(x => x.ItemDatabaseId == itemItemDatabaseId);
                name = nation?.Name;
            }
            else if (itemType == ClubCultureItemDatabaseIdType.Continent)
            {
                var continent = clubCultureItem.GameContext.Continents.FirstOrDefault(x => x.ItemDatabaseId == itemItemDatabaseId);
                name = continent?.Name;
            }
            else if (itemType == ClubCultureItemDatabaseIdType.Club)
            {
                var club = clubCultureItem.GameContext.Clubs.FirstOrDefault(x => x.ItemDatabaseId == itemItemDatabaseId);
                name = club?.Name;
            }
        }

        return name ?? string.Empty;
    }

    /// <summary>
    /// Competition objectives always reference a competition; other types take their reference
    /// kind, if any, from ClubCultureItem.
    /// </summary>
    private void UpdateShowReferencedItem()
    {
        var referenceTypeFromCtx = isObjectiveForCompetition
            ? ClubCultureItemDatabaseIdType.Competition
            : ClubCultureItem.GetItemReferenceTypeForCultureItemType(Type);

        ShowReferencedItem = referenceTypeFromCtx.HasValue;

        // Switching to a different reference kind drops the old id and name, since they belong to
        // another collection; if the kind is unchanged, the current selection is kept.
        if (ShowReferencedItem && referenceTypeFromCtx.Value != ReferencedItemType)
        {
            ReferencedItemType = referenceTypeFromCtx.Value;
            ClearReferencedItem();
            return;
        }

        // Types with no reference kind clear the id and name and set the kind to Unset.
        if (!ShowReferencedItem)
        {
            UnsetReferencedItem();
        }
    }

    private void ClearReferencedItem()
    {
        ReferencedItemName = string.Empty;
        // -1 marks no selection; GetNameForItem returns an empty name for it.
        ReferencedItemDatabaseId = -1;
    }

    private void UnsetReferencedItem()
    {
        ClearReferencedItem();
        ReferencedItemType = ClubCultureItemDatabaseIdType.Unset;
    }

    private IEnumerable<ClubCultureItemType> GetAvailableTypesForItem(bool isObjectiveForCompetition)
    {
        // Enum names are sorted as strings, so the list is in alphabetical order, not numeric enum
        // order.
        return isObjectiveForCompetition
            ? ((ClubCultureItemType[])Enum.GetValues(typeof(ClubCultureItemType))).Where(type => ClubCultureItem.TypeIsFromCompetitionObjective(type)).OrderBy(p => p.ToString())
            : ((ClubCultureItemType[])Enum.GetValues(typeof(ClubCultureItemType))).Where(type => !ClubCultureItem.TypeIsFromCompetitionObjective(type)).OrderBy(p => p.ToString());
    }

    private void ChangeReferencedItem()
    {
        // Returns null for Unset or any unhandled kind, and then no dialog opens.
        var viewModel = GetSearchViewModelForReferencedItemType();

        if (viewModel is not null)
        {
            ModalService.Instance.ShowSearchItemsDialog(viewModel, ChangeReferencedItem_Completed, null);
        }
    }

    private void ChangeReferencedItem_Completed(SearchItemResultViewModel item)
    {
        // A null result is ignored and the current selection stays as it is.
        if (item is null)
        {
            return;
        }

        // Only the id is taken from the result; the name is looked up again using the current
        // ReferencedItemType, and a League result matches the Competition kind.
        if (item.Object is Nation nation)
        {
            SetReferencedItemDetails(nation.ItemDatabaseId);
        }
        else if (item.Object is League league)
        {
            SetReferencedItemDetails(league.ItemDatabaseId);
        }
        else if (item.Object is Continent continent)
        {
            SetReferencedItemDetails(continent.ItemDatabaseId);
        }
        else if (item.Object is Club club)
        {
            SetReferencedItemDetails(club.ItemDatabaseId);
        }
    }

    private SearchItemsViewModel? GetSearchViewModelForReferencedItemType()
    {
        if (ReferencedItemType == ClubCultureItemDatabaseIdType.Competition)
        {
            // The search kind follows the current ReferencedItemType, which
            // UpdateShowReferencedItem keeps in line with Type.
            return new SearchItemsViewModel(clubCultureItem?.GameContext, SearchItemType.Competition)
            {
                Title = Application.GetMessage("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                Description = Application.GetMessage("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name")
            };
        }

        if (ReferencedItemType == ClubCultureItemDatabaseIdType.Nation)
        {
            return new SearchItemsViewModel(clubCultureItem?.GameContext, SearchItemType.Nations)
            {
                Title = Application.GetMessage("/MainWindow/SearchMessages/Nation/Title/@Name"),
                Description = Application.GetMessage("/MainWindow/SearchMessages/Nation/Message/@Name")
            };
        }

        if (ReferencedItemType == ClubCultureItemDatabaseIdType.Continent)
        {
            return new SearchItemsViewModel(clubCultureItem?.GameContext, SearchItemType.Continents)
            {
                Title = Application.GetMessage("/MainWindow/SearchMessages/Continent/Title/@Name"),
                Description = Application.GetMessage("/MainWindow/SearchMessages/Continent/Message/@Name")
            };
        }

        if (ReferencedItemType == ClubCultureItemDatabaseIdType.Club)
        {
            return new SearchItemsViewModel(clubCultureItem?.GameContext, SearchItemType.Clubs)
            {
                Title = Application.GetMessage("/MainWindow/SearchMessages/Club/Title/@Name"),
                Description = Application.GetMessage("/MainWindow/SearchMessages/Club/Message/@Name")
            };
        }

        return null;
    }

    /// <summary>
    /// The id is stored first, then the name is resolved from ReferencedItemType and that id.
    /// </summary>
    private void SetReferencedItemDetails(int itemItemDatabaseId)
    {
        ReferencedItemDatabaseId = itemItemDatabaseId;
        ReferencedItemName = GetNameForItem(ReferencedItemType, itemItemDatabaseId);
    }
}
