/*
 * Mirrors eleven training ratings of a staff member as editable double properties and copies them
 * back selectively. LoadView copies every value from staff.TrainingRating and then calls
 * ResetChangedProperties. SaveViewChanges writes each rating back only through
 * ExecuteIfChangedInViewModel, keyed by the property's name, and then resets again. Both methods
 * read staff.TrainingRating directly, so the staff and its rating object must be non-null when
 * they run. LoadView should run before SaveViewChanges so that the properties hold the staff's
 * values rather than zeros.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class StaffRatingViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Staff staff;
    /// <summary>
    /// Backing field for FitnessStrengthRating despite its differing spelling. SaveViewChanges keys
    /// on the property name through nameof, never on this field's name.
    /// </summary>
    private double fitnessStrenghRating;
    private double fitnessQuicknessRating;
    private double goalkeepingShotStoppingRating;
    private double goalkeepingHandlingAndDistributionRating;
    private double defendingTacticalRating;
    private double defendingTechnicalRating;
    private double attackingTacticalRating;
    private double attackingTechnicalRating;
    private double possessionTacticalRating;
    private double possessionTechnicalRating;
    private double setPiecesOverallRating;

    /// <summary>
    /// Only stores the staff and reads nothing yet, so every rating stays 0 until LoadView runs.
    /// </summary>
    public StaffRatingViewModel(Staff staff) : base(true)
    {
        this.staff = staff;
    }

    public double FitnessStrengthRating
    {
        get => fitnessStrenghRating;
        set => RaiseAndSetIfChanged(ref fitnessStrenghRating, value);
    }

    public double FitnessQuicknessRating
    {
        get => fitnessQuicknessRating;
        set => RaiseAndSetIfChanged(ref fitnessQuicknessRating, value);
    }

    public double GoalkeepingShotStoppingRating
    {
        get => goalkeepingShotStoppingRating;
        set => RaiseAndSetIfChanged(ref goalkeepingShotStoppingRating, value);
    }

    public double GoalkeepingHandlingAndDistributionRating
    {
        get => goalkeepingHandlingAndDistributionRating;
        set => RaiseAndSetIfChanged(ref goalkeepingHandlingAndDistributionRating, value);
    }

    public double DefendingTacticalRating
    {
        get => defendingTacticalRating;
        set => RaiseAndSetIfChanged(ref defendingTacticalRating, value);
    }

    public double DefendingTechnicalRating
    {
        get => defendingTechnicalRating;
        set => RaiseAndSetIfChanged(ref defendingTechnicalRating, value);
    }

    public double AttackingTacticalRating
    {
        get => attackingTacticalRating;
        set => RaiseAndSetIfChanged(ref attackingTacticalRating, value);
    }

    public double AttackingTechnicalRating
    {
        get => attackingTechnicalRating;
        set => RaiseAndSetIfChanged(ref attackingTechnicalRating, value);
    }

    public double PossessionTacticalRating
    {
        get => possessionTacticalRating;
        set => RaiseAndSetIfChanged(ref possessionTacticalRating, value);
    }

    public double PossessionTechnicalRating
    {
        get => possessionTechnicalRating;
        set => RaiseAndSetIfChanged(ref possessionTechnicalRating, value);
    }
    public double SetPiecesOverallRating
    {
        get => setPiecesOverallRating;
        set => RaiseAndSetIfChanged(ref setPiecesOverallRating, value);
    }

    public void LoadView()
    {
        // Values are copied as they are, with no range check, so whatever scale TrainingRating
        // uses is carried into the view model unchanged.
        FitnessStrengthRating = staff.TrainingRating.FitnessStrengthRating;
        FitnessQuicknessRating = staff.TrainingRating.FitnessQuicknessRating;
        GoalkeepingShotStoppingRating = staff.TrainingRating.GoalkeepingShotStoppingRating;
        GoalkeepingHandlingAndDistributionRating = staff.TrainingRating.GoalkeepingHandlingAndDistributionRating;
        DefendingTacticalRating = staff.TrainingRating.DefendingTacticalRating;
        DefendingTechnicalRating = staff.TrainingRating.DefendingTechnicalRating;
        AttackingTacticalRating = staff.TrainingRating.AttackingTacticalRating;
        AttackingTechnicalRating = staff.TrainingRating.AttackingTechnicalRating;
        PossessionTacticalRating = staff.TrainingRating.PossessionTacticalRating;
        PossessionTechnicalRating = staff.TrainingRating.PossessionTechnicalRating;
        SetPiecesOverallRating = staff.TrainingRating.SetPiecesOverallRating;

        // Runs after the eleven assignments so that the copies just made are cleared from the
        // changed-property record. Without it, a save straight after loading could write every
        // loaded value back as if the user had edited it.
        ResetChangedProperties();
    }

    public string SaveViewChanges()
    {
        // Each call passes the property name through nameof, so renaming a property keeps its key
        // in step. The lambda runs only for a name marked as changed. For example, editing only
        // DefendingTacticalRating writes just that one field of staff.TrainingRating.
        ExecuteIfChangedInViewModel(nameof(FitnessStrengthRating), () => staff.TrainingRating.FitnessStrengthRating = FitnessStrengthRating);
        ExecuteIfChangedInViewModel(nameof(FitnessQuicknessRating), () => staff.TrainingRating.FitnessQuicknessRating = FitnessQuicknessRating);
        ExecuteIfChangedInViewModel(nameof(GoalkeepingShotStoppingRating), () => staff.TrainingRating.GoalkeepingShotStoppingRating = GoalkeepingShotStoppingRating);
        ExecuteIfChangedInViewModel(nameof(GoalkeepingHandlingAndDistributionRating), () => staff.TrainingRating.GoalkeepingHandlingAndDistributionRating = GoalkeepingHandlingAndDistributionRating);
        ExecuteIfChangedInViewModel(nameof(DefendingTacticalRating), () => staff.TrainingRating.DefendingTacticalRating = DefendingTacticalRating);
        ExecuteIfChangedInViewModel(nameof(DefendingTechnicalRating), () => staff.TrainingRating.DefendingTechnicalRating = DefendingTechnicalRating);
        ExecuteIfChangedInViewModel(nameof(AttackingTacticalRating), () => staff.TrainingRating.AttackingTacticalRating = AttackingTacticalRating);
        ExecuteIfChangedInViewModel(nameof(AttackingTechnicalRating), () => staff.TrainingRating.AttackingTechnicalRating = AttackingTechnicalRating);
        ExecuteIfChangedInViewModel(nameof(PossessionTacticalRating), () => staff.TrainingRating.PossessionTacticalRating = PossessionTacticalRating);
        ExecuteIfChangedInViewModel(nameof(PossessionTechnicalRating), () => staff.TrainingRating.PossessionTechnicalRating = PossessionTechnicalRating);
        ExecuteIfChangedInViewModel(nameof(SetPiecesOverallRating), () => staff.TrainingRating.SetPiecesOverallRating = SetPiecesOverallRating);

        // Clearing after the write-back means a second save with no new edits writes nothing
        // again.
        ResetChangedProperties();

        // Always returns an empty string, however many ratings were written.
        return string.Empty;
    }
}
