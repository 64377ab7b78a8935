/*
 * Copies the dates, capacity figures and club name of a StadiumExpansion into bindable properties
 * and writes edited values back to it. LoadView reads from the wrapped object and then resets
 * change tracking. SaveViewChanges writes back only the properties marked changed since that
 * reset, then resets again. ClubName is read for display but is not written back.
 */
using System;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Stadiums;

public class StadiumWorkItemViewModel : ViewModel
{
    /// <summary>
    /// Wrapped expansion, stored before the constructor calls LoadView; it must be non-null because
    /// LoadView reads its members directly.
    /// </summary>
    private readonly StadiumExpansion stadiumWork;
    
    internal StadiumWorkItemViewModel(StadiumExpansion stadiumWork) : base(true)
    {
        this.stadiumWork = stadiumWork;

        LoadView();
    }

    private DateTime startDate;
    public DateTime StartDate
    {
        get => startDate;
        set => RaiseAndSetIfChanged(ref startDate, value);
    }

    private DateTime endDate;
    public DateTime EndDate
    {
        get => endDate;
        set => RaiseAndSetIfChanged(ref endDate, value);
    }

    private int seatingCapacityExpansion;
    public int SeatingCapacityExpansion
    {
        get => seatingCapacityExpansion;
        set => RaiseAndSetIfChanged(ref seatingCapacityExpansion, value);
    }

    private int standingCapacityExpansion;
    public int StandingCapacityExpansion
    {
        get => standingCapacityExpansion;
        set => RaiseAndSetIfChanged(ref standingCapacityExpansion, value);
    }

    private int reducedCapacity;
    public int ReducedCapacity
    {
        get => reducedCapacity;
        set => RaiseAndSetIfChanged(ref reducedCapacity, value);
    }

    private string clubName;
    public string ClubName
    {
        get => clubName;
        set => RaiseAndSetIfChanged(ref clubName, value);
    }

    public void LoadView()
    {
        StartDate = stadiumWork.StartDate;
        EndDate = stadiumWork.EndDate;
        
        SeatingCapacityExpansion = stadiumWork.SeatingCapacityExpansion;
        StandingCapacityExpansion = stadiumWork.StandingCapacityExpansion;
        
        ReducedCapacity = stadiumWork.ReducedCapacity;

        // With the null-conditional, an expansion with no club gives a null ClubName instead of
        // throwing.
        ClubName = stadiumWork.Club?.Name;
        
        // Resets after loading so that the assignments above are not treated as edits by
        // SaveViewChanges.
        ResetChangedProperties();
    }
    
    /// <summary>
    /// Each property is copied back only if it changed in the view model, so untouched fields on
    /// the expansion are left as they are.
    /// </summary>
    public void SaveViewChanges()
    {
        ExecuteIfChangedInViewModel(nameof(StartDate), () => stadiumWork.StartDate = StartDate);
        ExecuteIfChangedInViewModel(nameof(EndDate), () => stadiumWork.EndDate = EndDate);

        ExecuteIfChangedInViewModel(nameof(SeatingCapacityExpansion), () => stadiumWork.SeatingCapacityExpansion = SeatingCapacityExpansion);
        ExecuteIfChangedInViewModel(nameof(StandingCapacityExpansion), () => stadiumWork.StandingCapacityExpansion = StandingCapacityExpansion);

        ExecuteIfChangedInViewModel(nameof(ReducedCapacity), () => stadiumWork.ReducedCapacity = ReducedCapacity);
        // Resetting here means a second save with no new edits writes nothing.
        ResetChangedProperties();
    }
}
