/*
 * Edits four formation choices of a staff member by picking them from a fixed list of formation
 * view models with ids 0 to 64. LoadView matches each byte id stored on the staff to an entry in
 * that list. SaveViewChanges writes the ids of the selected entries back through
 * UpdateValueIfNotNull. The list is built in the constructor, so LoadView can run at once after
 * construction. A null staff makes both LoadView and SaveViewChanges do nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class PreferredFormationsViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Staff currentStaff;
    private FormationViewModel preferredFormation;
    private FormationViewModel secondPreferredFormation;
    private FormationViewModel attackingFormation;
    private FormationViewModel defensiveFormation;
    private ObservableCollection<FormationViewModel> availableFormations;

    public PreferredFormationsViewModel(Staff staff) : base(false)
    {
        currentStaff = staff;

        // Enumerable.Range(0, 65) yields ids 0 through 64, and each one is cast to byte and
        // wrapped once. LoadView later selects entries from this same list by reference, so the
        // selected properties are always members of AvailableFormations.
        AvailableFormations = new ObservableCollection<FormationViewModel>(Enumerable.Range(0, 65).Select(formationId => new FormationViewModel((byte)formationId)).ToList());
    }

    public ObservableCollection<FormationViewModel> AvailableFormations
    {
        get => availableFormations;
        set => RaiseAndSetIfChanged(ref availableFormations, value);
    }

    public FormationViewModel PreferredFormation
    {
        get => preferredFormation;
        set => RaiseAndSetIfChanged(ref preferredFormation, value);
    }

    public FormationViewModel SecondPreferredFormation
    {
        get => secondPreferredFormation;
        set => RaiseAndSetIfChanged(ref secondPreferredFormation, value);
    }

    public FormationViewModel AttackingFormation
    {
        get => attackingFormation;
        set => RaiseAndSetIfChanged(ref attackingFormation, value);
    }

    public FormationViewModel DefensiveFormation
    {
        get => defensiveFormation;
        set => RaiseAndSetIfChanged(ref defensiveFormation, value);
    }

    public void LoadView()
    {
        if (currentStaff != null)
        {
            // FirstOrDefault gives null when the stored id has no entry in the list, for example
            // 70. The property is then null, and SaveViewChanges leaves that staff value
            // untouched.
            PreferredFormation = AvailableFormations.FirstOrDefault(formation => formation.Id == currentStaff.PreferredFormation);
            SecondPreferredFormation = AvailableFormations.FirstOrDefault(formation => formation.Id == currentStaff.SecondPreferredFormation);
            AttackingFormation = AvailableFormations.FirstOrDefault(formation => formation.Id == currentStaff.AttackingFormation);
            DefensiveFormation = AvailableFormations.FirstOrDefault(formation => formation.Id == currentStaff.DefensiveFormation);
        }
    }

    public string SaveViewChanges()
    {
        if (currentStaff != null)
        {
            UpdateValueIfNotNull(PreferredFormation, newValue => currentStaff.PreferredFormation = newValue);
            UpdateValueIfNotNull(SecondPreferredFormation, newValue => currentStaff.SecondPreferredFormation = newValue);
            UpdateValueIfNotNull(AttackingFormation, newValue => currentStaff.AttackingFormation = newValue);
            UpdateValueIfNotNull(DefensiveFormation, newValue => currentStaff.DefensiveFormation = newValue);
        }

        // Always returns an empty string, whatever was written.
        return string.Empty;
    }

    /// <summary>
    /// Passes the formation's Id to the setter only when a formation is selected. A null selection,
    /// including one left by an unmatched id, never overwrites the id the staff already stores.
    /// </summary>
    private void UpdateValueIfNotNull(FormationViewModel newFormation, Action<byte> action)
    {
        if (newFormation != null)
        {
            action?.Invoke(newFormation.Id);
        }
    }
}
