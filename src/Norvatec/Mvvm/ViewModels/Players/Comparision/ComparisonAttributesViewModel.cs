/*
 * Builds a side-by-side attribute comparison of the two players held by a ComparisonViewModel and
 * marks the attributes that matter for a chosen role and duty. LoadView needs both Source and
 * Target set. It creates one InformationViewModel per player and calls StartComparison, which
 * reloads both players and pairs their values into a collection per attribute group, plus single
 * pairs for reputation, CA and PA. Picking a role, through ChangeRoleCommand or the roles menu
 * callback, sets a display name and gives every paired attribute a Key, Highlighted or None
 * status. ResetView drops the cached player information so the next LoadView rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Menus;
using DordaNix.ViewModels.Players.Comparison;

namespace Norvatec.Mvvm.ViewModels.Players.Comparision;

internal class ComparisonAttributesViewModel : ViewModel, IGenericView, ISavableView
{
    /// <summary>
    /// Supplies the Source and Target players, which are read again on every LoadView.
    /// </summary>
    private readonly ComparisonViewModel comparison;

    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> goalKeeperAttributes;
    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> technicalAttributes;
    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> mentalAttributes;
    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> physicalAttributes;
    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> personalityAttributes;
    private ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> hiddenAttributes;

    private ComparableHighlightableAttributeViewModel<short> currentReputation;
    private ComparableHighlightableAttributeViewModel<short> homeReputation;
    private ComparableHighlightableAttributeViewModel<short> worldReputation;

    private ComparableHighlightableAttributeViewModel<short> ca;
    private ComparableHighlightableAttributeViewModel<short> pa;

    private ObservableCollection<MenuItemViewModel> roles;

    /// <summary>
    /// Chooses which of two groups is visible: the goalkeeper group when true, the technical group
    /// when false.
    /// </summary>
    private bool showGoalKeeperAttributes;

    private string selectedRoleName;
    /// <summary>
    /// Last role and duty passed to HighligthAttributes; both are null after the highlight is
    /// cleared.
    /// </summary>
    private RoleAndDutyViewModel selectedRole;
    private DutyViewModel selectedDuty;

    /// <summary>
    /// Cached between LoadView calls and cleared by ResetView.
    /// </summary>
    private InformationViewModel sourceInformation;
    private InformationViewModel targetInformation;

    public ComparisonAttributesViewModel(ComparisonViewModel comparison) : base(false)
    {
        this.comparison = comparison;
        ChangeRoleCommand = new RelayCommand(commandParameter =>
        {
            // The command parameter must be a (RoleAndDutyViewModel, DutyViewModel) tuple; any
            // other object makes this cast throw.
            var (selectedRole, selectedDuty) = ((RoleAndDutyViewModel, DutyViewModel))commandParameter;

            HighligthAttributes(selectedRole, selectedDuty);

            return;
        }, true);
    }

    public bool ShowGoalKeeperAttributes
    {
        get => showGoalKeeperAttributes;
        set
        {
            RaiseAndSetIfChanged(ref showGoalKeeperAttributes, value);
            // ShowTechnicalAttributes is derived from the same field, so bound views need this
            // extra notification to update it.
            RaisePropertyChanged(nameof(ShowTechnicalAttributes));
        }
    }

    public bool ShowTechnicalAttributes => !showGoalKeeperAttributes;

    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> GoalKeeperAttributes { get => goalKeeperAttributes; set => RaiseAndSetIfChanged(ref goalKeeperAttributes, value); }

    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> TechnicalAttributes { get => technicalAttributes; set => RaiseAndSetIfChanged(ref technicalAttributes, value); }
    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> MentalAttributes { get => mentalAttributes; set => RaiseAndSetIfChanged(ref mentalAttributes, value); }
    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> PhysicalAttributes { get => physicalAttributes; set => RaiseAndSetIfChanged(ref physicalAttributes, value); }
    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> PersonalityAttributes { get => personalityAttributes; set => RaiseAndSetIfChanged(ref personalityAttributes, value); }
    public ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> HiddenAttributes { get => hiddenAttributes; set => RaiseAndSetIfChanged(ref hiddenAttributes, value); }

    public ComparableHighlightableAttributeViewModel<short> CurrentReputation { get => currentReputation; set => RaiseAndSetIfChanged(ref currentReputation, value); }
    public ComparableHighlightableAttributeViewModel<short> HomeReputation { get => homeReputation; set => RaiseAndSetIfChanged(ref homeReputation, value); }
    public ComparableHighlightableAttributeViewModel<short> WorldReputation { get => worldReputation; set => RaiseAndSetIfChanged(ref worldReputation, value); }

    public ComparableHighlightableAttributeViewModel<short> CA { get => ca; set => RaiseAndSetIfChanged(ref ca, value); }
    public ComparableHighlightableAttributeViewModel<short> PA { get => pa; set => RaiseAndSetIfChanged(ref pa, value); }

    public ICommand ChangeRoleCommand { get; private set; }
    public ObservableCollection<MenuItemViewModel> Roles
    {
        get => roles;
        set => RaiseAndSetIfChanged(ref roles, value);
    }
    public string SelectedRoleName
    {
        // When no role is chosen (null, empty or whitespace), the getter returns localized text
        // with "Highlight Attributes" as the fallback. HighligthAttributes stores an empty string
        // to get this result.
        get => string.IsNullOrWhiteSpace(selectedRoleName) ? LocalizationManager.GetText("/MainWindow/RolesAndDuties/Highlight/@Name", "Highlight Attributes") : selectedRoleName;
        set => RaiseAndSetIfChanged(ref selectedRoleName, value);
    }

    public void LoadView()
    {
        if (comparison.Target != null && comparison.Source != null)
        {
            // Only the source player decides the layout: a Goalkeeper rating of 16 shows the
            // goalkeeper group, while 15 shows the technical group.
            ShowGoalKeeperAttributes = comparison.Source.Positions.Goalkeeper > 15;
            // ??= builds each InformationViewModel once, and later loads reuse it until ResetView
            // sets it back to null.
            sourceInformation ??= new InformationViewModel(comparison.Source);
            targetInformation ??= new InformationViewModel(comparison.Target);

            // Runs on every load and replaces every collection with new items, so statuses from an
            // earlier highlight are not carried over.
            StartComparison();

            // The roles menu is built only once, from the source player. It receives the command
            // and HighligthAttributes as the callback for a selection.
            if (Roles == null || Roles.Count == 0)
                Roles = sourceInformation.CreateRolesMenu(ChangeRoleCommand, HighligthAttributes);
        }
    }

    /// <summary>
    /// The view has no edits to save, so this always returns an empty string.
    /// </summary>
    public string SaveViewChanges() => string.Empty;

    /// <summary>
    /// Only the cached information is cleared; the collections and Roles stay in place until the
    /// next LoadView replaces them.
    /// </summary>
    public void ResetView()
    {
        sourceInformation = null;
        targetInformation = null;
    }

    private void StartComparison()
    {
        // Both players are reloaded before pairing so the compared values reflect their current
        // data.
        sourceInformation.LoadAttributes();

        targetInformation.LoadAttributes();

        GoalKeeperAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.GoalKeeperAttributes, targetInformation.GoalKeeperAttributes));

        TechnicalAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.TechnicalAttributes, targetInformation.TechnicalAttributes));

        MentalAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.MentalAttributes, targetInformation.MentalAttributes));

        PhysicalAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.PhysicalAttributes, targetInformation.PhysicalAttributes));

        PersonalityAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.PersonalityAttributes, targetInformation.PersonalityAttributes));

        HiddenAttributes = new ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>>(GetItemsFor(sourceInformation.HiddenAttributes, targetInformation.HiddenAttributes));

        // These pairs have empty names and are not part of the lists that HighligthAttributes
        // walks, so role selection never changes their status.
        HomeReputation = new ComparableHighlightableAttributeViewModel<short>("", sourceInformation.PersonalInformation.HomeReputation, targetInformation.PersonalInformation.HomeReputation);
        CurrentReputation = new ComparableHighlightableAttributeViewModel<short>("", sourceInformation.PersonalInformation.CurrentReputation, targetInformation.PersonalInformation.CurrentReputation);
        WorldReputation = new ComparableHighlightableAttributeViewModel<short>("", sourceInformation.PersonalInformation.WorldReputation, targetInformation.PersonalInformation.WorldReputation);

        CA = new ComparableHighlightableAttributeViewModel<short>("", sourceInformation.PersonalInformation.CA, targetInformation.PersonalInformation.CA);
        PA = new ComparableHighlightableAttributeViewModel<short>("", sourceInformation.PersonalInformation.PA, targetInformation.PersonalInformation.PA);
    }

    /// <summary>
    /// Pairs attributes by key in the source's enumeration order, taking the source value first and
    /// the target value second. Keys missing from the target are dropped. Example: source {A, B, C}
    /// and target {A, C} give pairs A and C.
    /// </summary>
    private static List<ComparableHighlightableAttributeViewModel<sbyte>> GetItemsFor(ViewModelWithHighlightableAttributes source, ViewModelWithHighlightableAttributes target)
    {
        var result = new List<ComparableHighlightableAttributeViewModel<sbyte>>();

        foreach (var (key, value) in source.HighlightableAttributes)
        {
            if (target.HighlightableAttributes.TryGetValue(key, out var targetAttribute))
            {
                var attribute = new ComparableHighlightableAttributeViewModel<sbyte>(key, value.Value, targetAttribute.Value);

                result.Add(attribute);
            }
        }

        return result;
    }

    private void HighligthAttributes(RoleAndDutyViewModel selectedRole, DutyViewModel selectedDuty)
    {
        // A null duty becomes an empty sequence, so every attribute falls back to None and the
        // highlight is cleared.
        IEnumerable<DutyAttribute> dutyAttributes = selectedDuty?.DutyAttributes;

        if (dutyAttributes == null)
            dutyAttributes = Enumerable.Empty<DutyAttribute>();

        this.selectedRole = selectedRole;
        this.selectedDuty = selectedDuty;

        // Produces a name such as "Role (Duty)". If either part is null, the name is emptied and
        // the getter shows the fallback text instead.
        if (selectedRole != null && selectedDuty != null)
            SelectedRoleName = selectedRole.Name + " (" + selectedDuty.Name + ")";
        else
            SelectedRoleName = string.Empty;

        // Each list is handled on its own, so their order does not matter. The lists must exist,
        // which means StartComparison has to run first; foreach over a null collection throws.
        HighligthAttributes(TechnicalAttributes, dutyAttributes);
        HighligthAttributes(MentalAttributes, dutyAttributes);
        HighligthAttributes(PersonalityAttributes, dutyAttributes);
        HighligthAttributes(GoalKeeperAttributes, dutyAttributes);
        HighligthAttributes(HiddenAttributes, dutyAttributes);
        HighligthAttributes(PhysicalAttributes, dutyAttributes);
    }
    /// <summary>
    /// Gives each item the status of the first duty attribute whose name matches
    /// case-insensitively: Key if it is a key attribute, Highlighted otherwise. An item with no
    /// match gets None. Example: a duty containing "Passing" as a key attribute turns item
    /// "passing" into Key.
    /// </summary>
    private void HighligthAttributes(ObservableCollection<ComparableHighlightableAttributeViewModel<sbyte>> list, IEnumerable<DutyAttribute> attributes)
    {
        foreach (var item in list)
        {
            var status = HighlightableAttributeStatus.None;

            foreach (var attribute in attributes)
            {
                if (attribute.Name.Equals(item.Name, StringComparison.OrdinalIgnoreCase))
                {
                    status = attribute.KeyAttribute ? HighlightableAttributeStatus.Key : HighlightableAttributeStatus.Highlighted;
                    // Stops at the first match, so a later duty attribute with the same name
                    // cannot override the status already chosen.
                    break;
                }
            }

            item.Status = status;
        }
    }
}
