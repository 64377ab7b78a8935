/*
 * Presents a contract's active unhappiness motives as item view models and lets the user add or
 * end them. LoadView rebuilds both lists from the contract, and keeps the full set of loaded items
 * alongside the bound list of active ones. Clearing empties only the active list, so ended items
 * stay in the full list until the next reload. Adding either reuses an inactive motive already on
 * the contract or clones one into the contract's list, and both paths finish by calling LoadView.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using AsyncAwaitBestPractices.MVVM;

using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Contracts;

internal class UnhappinessViewModel : ViewModel
{
    /// <summary>
    /// Bound list of motives shown as active; each reload replaces it with a new collection, and
    /// clearing empties it.
    /// </summary>
    ObservableCollection<UnhappinessItemViewModel> activeUnhappinessMotives;
    /// <summary>
    /// Every item view model built by the last LoadView, including ones the user has since cleared;
    /// SaveViewChanges writes all of them.
    /// </summary>
    List<UnhappinessItemViewModel> allUnhappinessMotives;

    readonly FullContract contract;

    public UnhappinessViewModel(FullContract contract) : base(false)
    {
        this.contract = contract;

        AddUnhappinessMotiveCommand = new RelayCommand(new Action<object>(AddUnhappinessMotive), true);
        ClearUnhappinessMotivesCommand = new DelegateCommand(new Action<object>(ClearUnhappinessMotives), true);

        ActiveUnhappinessMotives = new ObservableCollection<UnhappinessItemViewModel>();
        allUnhappinessMotives = new List<UnhappinessItemViewModel>();
    }

    public ICommand AddUnhappinessMotiveCommand
    {
        get;
        protected set;
    }

    public ICommand ClearUnhappinessMotivesCommand
    {
        get;
        protected set;
    }

    public ObservableCollection<UnhappinessItemViewModel> ActiveUnhappinessMotives
    {
        get => activeUnhappinessMotives;
        private set => this.RaiseAndSetIfChanged(ref activeUnhappinessMotives, value);
    }

    /// <summary>
    /// Computed from the active list, so code that changes that list must raise this property's
    /// change notice itself, as LoadView and ClearUnhappinessMotives do.
    /// </summary>
    public bool HasUnhappinessMotives
    {
        get => ActiveUnhappinessMotives.Any();
    }

    public void LoadView()
    {
        // Without a club name nothing is written or reloaded, and both lists keep their current
        // items.
        if (contract?.Club?.Name == null) return;

        // Motives ended by clearing are written first, so the reload sees them as inactive.
        foreach (var viewModel in allUnhappinessMotives.Except(ActiveUnhappinessMotives))
        {
            viewModel.SaveViewChanges();
        }

        allUnhappinessMotives.Clear();

        foreach (var motive in contract.Unhappiness)
        {
            if (!motive.IsActive) continue;

            var viewModel = new UnhappinessItemViewModel(motive);
            viewModel.LoadView();

            allUnhappinessMotives.Add(viewModel);
        }

        // This IsActive filter repeats the one in the loop, so right after a load the active list
        // holds the same items as the full list.
        ActiveUnhappinessMotives =
            new ObservableCollection<UnhappinessItemViewModel>(allUnhappinessMotives.Where(x => x.Unhappiness.IsActive).ToList());

        RaisePropertyChanged(nameof(HasUnhappinessMotives));
    }

    public string SaveViewChanges()
    {
        foreach (var viewModel in allUnhappinessMotives)
        {
            viewModel.SaveViewChanges();
        }

        return string.Empty;
    }

    void ClearUnhappinessMotives(object obj)
    {
        foreach (var viewModel in ActiveUnhappinessMotives)
        {
            // Each cleared motive is ended on the game's current date.
            viewModel.EndDate = GameContextManager.GetCurrent(true).CurrentDate;
        }

        ActiveUnhappinessMotives.Clear();

        RaisePropertyChanged(nameof(HasUnhappinessMotives));
    }

    //== New \\
    void AddUnhappinessMotive(object obj)
    {
        var currentList = contract.Unhappiness;

        // An existing inactive motive is reused before a new one is created: its start becomes the
        // current date and its end the unset date.
        var inactiveMotive = currentList.FirstOrDefault(x => !x.IsActive);

        if (inactiveMotive != null)
        {
            inactiveMotive.InitDate = contract.GameContext.CurrentDate;
            inactiveMotive.EndDate = Framework.Constants.GameDataConstants.DefaultUnsetDate;

            LoadView();
            return;
        }

        //== Create New Motive
        var unhappinessMotiveToClone = GetUnhappinessMotiveToClone(currentList);
        if (unhappinessMotiveToClone == null)
        {
            ConsoleHelper.WriteSeparator();
            AppLogger.Log.Debug("Unable to add unhappiness motive");
            return;
        }

        // The clone source is added to the contract's list; if the returned address is not valid,
        // the add stops with only a debug log.
        var newAddress = currentList.AddNewItem(unhappinessMotiveToClone);
        if (!newAddress.IsValidPointer())
        {
            ConsoleHelper.WriteSeparator();
            AppLogger.Log.Debug("Unable to add unhappiness motive, failed to allocate memory");
            return;
        }

        var item = new PlayerUnhappiness(newAddress, contract.GameContext);

        item.InitDate = contract.GameContext.CurrentDate;
        item.EndDate = new DateTime(1900, 1, 1);

        contract.UnhappinessAddress = currentList.Address;

        LoadView();
    }

    PlayerUnhappiness GetUnhappinessMotiveToClone(IEnumerable<PlayerUnhappiness> currentList)
    {
        // Sources, in order: the contract's own first motive, then the first motive of the first
        // player whose contract has at least one; null if neither exists.
        if (currentList?.Any() == true) return currentList.FirstOrDefault();

        // get a player and use that unhappiness motive address
        var player = contract.GameContext.Players.FirstOrDefault(p => p.FullContract != null && p.FullContract.NumberOfUnhappinessMotives > 0);
        if (player == null) return null;

        var fullContract = player.FullContract;
        if (fullContract == null) return null;

        return fullContract.Unhappiness.FirstOrDefault();
    }
}
