/*
 * Supplies the positions panels for both sides of a player comparison and pulls the players from
 * the owning ComparisonViewModel each time LoadView runs.
 */
using System;
using DordaNix;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.Players;

namespace DordaNix.ViewModels.Players.Comparison;

internal sealed class ComparisonPositionsViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly ComparisonViewModel comparison;

    private PositionsViewModel sourcePositions;
    private PositionsViewModel targetPositions;
        
    public ComparisonPositionsViewModel(ComparisonViewModel comparison) : base(false)
    {
        this.comparison = comparison;
    }

    public PositionsViewModel SourcePositions
    {
        get => sourcePositions;
        set => RaiseAndSetIfChanged(ref sourcePositions, value);
    }

    public PositionsViewModel TargetPositions
    {
        get => targetPositions;
        set => RaiseAndSetIfChanged(ref targetPositions, value);
    }
        
    public void LoadView()
    {
        SourcePositions = new PositionsViewModel(comparison.Source);
        SourcePositions.LoadView();

        // The source panel is rebuilt on every load, but the target panel is created only once and
        // then reloaded. ResetView drops it so that the next load builds one for whoever is then
        // the target.
        if (comparison.HasTarget)
        {
            TargetPositions ??= new PositionsViewModel(comparison.Target);
            TargetPositions.LoadView();
        }
    }

    public string SaveViewChanges()
    {
        return string.Empty;
    }

    public void ResetView()
    {
        TargetPositions = null;
    }
}
