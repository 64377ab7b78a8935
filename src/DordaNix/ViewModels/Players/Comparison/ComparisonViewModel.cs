/*
 * Coordinates a side-by-side comparison of a fixed source player with a target that the user picks
 * from a player search dialog. The summary, attributes and positions child view models are given
 * either the players or this object, and they read Source, Target and HasTarget when loaded.
 * Choosing a target assigns Target, whose setter clears the target-dependent children, rebuilds
 * them through LoadView and then announces HasTarget. Until a target is set, LoadView builds only
 * the source summary.
 */
using System;
using System.Windows.Input;
using DordaNix;
using DordaNix.Localization;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.Players.Comparision;
using Norvatec.Mvvm.ViewModels.Search;

namespace DordaNix.ViewModels.Players.Comparison;

internal sealed class ComparisonViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly GameContext gameContext;

    private ComparisonPlayerSummaryViewModel sourceSummary;
    private ComparisonPlayerSummaryViewModel targetSummary;
    private ComparisonAttributesViewModel attributes;
    private ComparisonPositionsViewModel positions;

    private Player target;
        
    public ComparisonViewModel(Player sourcePlayer) : base(false)
    {
        gameContext = sourcePlayer.GameContext;

        ChangeTargetCommand = new RelayCommand(ChangeTarget, true);
        // The children hold a reference to this object rather than the players themselves, so each
        // LoadView sees whichever Target is current.
        Attributes = new ComparisonAttributesViewModel(this);
        Positions = new ComparisonPositionsViewModel(this);

        Source = sourcePlayer;
        target = null;
        sourceSummary = null;
    }

    public ICommand ChangeTargetCommand { get; private set; }

    public bool HasTarget => Target != null;
        
    public ComparisonPlayerSummaryViewModel SourceSummary
    {
        get => sourceSummary;
        private set => RaiseAndSetIfChanged(ref sourceSummary, value);
    }

    public ComparisonPlayerSummaryViewModel TargetSummary
    {
        get => targetSummary;
        private set => RaiseAndSetIfChanged(ref targetSummary, value);
    }

    public ComparisonAttributesViewModel Attributes
    {
        get => attributes;
        private set => RaiseAndSetIfChanged(ref attributes, value);
    }

    public ComparisonPositionsViewModel Positions
    {
        get => positions;
        private set => RaiseAndSetIfChanged(ref positions, value);
    }

    internal Player Source { get; private set; }

    internal Player Target
    {
        get => target;
        // Order matters. The target is stored first so the reload reads it, ResetView clears the
        // old target's views so LoadView recreates them, and HasTarget is raised last. There is no
        // equality check, so picking the same player again still rebuilds everything.
        set
        {
            target = value;
            ResetView();
            LoadView();
            RaisePropertyChanged(nameof(HasTarget));
        }
    }

    private void ResetView()
    {
        TargetSummary = null;
        Attributes?.ResetView();
        Positions?.ResetView();
    }
        
    public void LoadView()
    {
        // The source never changes, so its summary is built and loaded once and then reused across
        // target changes.
        if (SourceSummary == null)
        {
            SourceSummary = new ComparisonPlayerSummaryViewModel(Source);
            SourceSummary.LoadView();
        }

        if (Target != null)
        {
            if (TargetSummary == null)
            {
                TargetSummary = new ComparisonPlayerSummaryViewModel(Target);
                TargetSummary.LoadView();    
            }
            
            Attributes.LoadView();
            Positions.LoadView();
        }
    }

    public string SaveViewChanges()
    {
        return string.Empty;
    }

    private void ChangeTarget()
    {
        var viewModel = new SearchItemsViewModel(gameContext, SearchItemType.Players)
        {
            Title = LanguageManager.Strings.Comparison_SearchPlayer,
            Description = LanguageManager.Strings.Comparison_SearchPlayerMessage
        };
        DialogService.Instance.ShowSearchItemsDialog(viewModel, ChangeTarget_Completed, null);
    }

    private void ChangeTarget_Completed(SearchItemResultViewModel item)
    {
        // A null result leaves the current target untouched, and so does a result whose object is
        // not a Player.
        if (item == null)
        {
            return;
        }
            
        if (item.Object is Player player)
        {
            Target = player;
        }
    }
}
