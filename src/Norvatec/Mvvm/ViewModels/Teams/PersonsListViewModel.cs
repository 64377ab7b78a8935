/*
 * Backs a list view of persons of one kind with bulk actions on either the selected rows or every
 * row, depending on the ApplyToAll flag, which is mirrored into Config. Each command, whether it
 * runs a preset, changes contract expiry dates, freezes, unfreezes or opens rows, gets its targets
 * from GetItemsToChange. Preset menus are rebuilt from the preset manager only when its update
 * counter has moved since the last build. SubscribeEvents triggers that check once and then again
 * on each PresetsUpdated event, until UnsubscribeEvents detaches it.
 */
using Avalonia.Controls;

using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Interfaces;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Menus;
using Norvatec.Mvvm.ViewModels.Presets;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Teams
{
    internal abstract partial class PersonsListViewModel<T> : ViewModel, IGenericView, ISavableView
        where T : Person
    {
        protected IPresetManager presetManager;
        /// <summary>
        /// Counter value from the preset manager at the last menu rebuild; starting at int.MinValue
        /// makes the first check differ from the manager's counter unless that counter is also
        /// int.MinValue.
        /// </summary>
        protected int currentPresetsUpdatedCounter;

        private List<T> selectedItems;
        private object contextMenu;
        private ObservableCollection<MenuItemViewModel> otherPresets;
        private ObservableCollection<ExecutePresetViewModel> teamPresets;
        private bool applyToAll;
        /// <summary>
        /// Stops a second SubscribeEvents call from adding the handler twice, which would rebuild
        /// the menus twice per event.
        /// </summary>
        private bool eventsSubscribed;

        public PersonsListViewModel()
            : base(false)
        {
            presetManager = PresetManager.GetInstance();
            SelectedItems = new List<T>();
            TeamPresets = new ObservableCollection<ExecutePresetViewModel>();
            OtherPresets = new ObservableCollection<MenuItemViewModel>();
            eventsSubscribed = false;
            currentPresetsUpdatedCounter = int.MinValue;
            // The command parameter is expected to be the preset name; anything that is not a
            // string arrives as null and is then ignored by ExecutePreset.
            ExecutePresetCommand = new RelayCommand(commandParam => ExecutePreset(commandParam as string), true);
            FreezeSelectedCommand = new RelayCommand(FreezeSelected, true);
            UnFreezeSelectedCommand = new RelayCommand(UnFreezeSelected, true);
            RenewContractsCommand = new RelayCommand(RenewContracts, true);
            ExpireContractsCommand = new RelayCommand(ExpireContracts, true);
            AddOneYearContractCommand = new RelayCommand(AddOneYearContract, true);
            RemoveOneYearContractCommand = new RelayCommand(RemoveOneYearContract, true);
            OpenSelectedCommand = new RelayCommand(OpenSelected, true);
        }

        public abstract ObservableCollection<T> Items { get; set; }

        public ObservableCollection<MenuItemViewModel> OtherPresets
        {
            get => otherPresets;
            set => RaiseAndSetIfChanged(ref otherPresets, value);
        }

        public ObservableCollection<ExecutePresetViewModel> TeamPresets
        {
            get => teamPresets;
            set => RaiseAndSetIfChanged(ref teamPresets, value);
        }

        public ICommand ExecutePresetCommand { get; protected set; }
        public ICommand FreezeSelectedCommand { get; protected set; }
        public ICommand UnFreezeSelectedCommand { get; protected set; }
        public ICommand RenewContractsCommand { get; protected set; }
        public ICommand ExpireContractsCommand { get; protected set; }
        public ICommand AddOneYearContractCommand { get; protected set; }
        public ICommand RemoveOneYearContractCommand { get; protected set; }
        public ICommand OpenSelectedCommand { get; protected set; }

        public virtual List<T> SelectedItems
        {
            get => selectedItems;
            set
            {
                RaiseAndSetIfChanged(ref selectedItems, value);
                // NumberOfItemsToChange is derived from this list, so bindings to it are told to
                // refresh too.
                RaisePropertyChanged(nameof(NumberOfItemsToChange));
            }
        }

        public bool ApplyToAll
        {
            get => applyToAll;
            set
            {
                RaiseAndSetIfChanged(ref applyToAll, value);
                RaisePropertyChanged(nameof(NumberOfItemsToChange));

                // The shared config is written only when the value actually differs, so
                // ReloadApplyToAllConfig, which sets the property from Config, does not write the
                // same value back.
                if (Config.TeamListsApplyToAll == value)
                {
                    return;
                }

                Config.TeamListsApplyToAll = value;
            }
        }

        /// <summary>
        /// For example, with ApplyToAll off, 3 rows selected and 20 items listed, this yields 3;
        /// with ApplyToAll on it yields 20, and a null collection counts as 0.
        /// </summary>
        public int NumberOfItemsToChange
        {
            get
            {
                if (ApplyToAll)
                {
                    return (Items == null) ? 0 : Items.Count;
                }

                return (SelectedItems == null) ? 0 : SelectedItems.Count;
            }
        }

        public object ContextMenu
        {
            get
            {
                if (contextMenu == null)
                {
                    contextMenu = null;
                }

                return contextMenu;
            }
            set => RaiseAndSetIfChanged(ref contextMenu, value);
        }

        public abstract void LoadView();

        public void SubscribeEvents()
        {
            if (eventsSubscribed)
            {
                return;
            }

            // Subscribe first, then check, so an update that arrives right after subscribing still
            // reaches the handler.
            presetManager.PresetsUpdated += PresetManager_PresetsUpdated;
            eventsSubscribed = true;
            RefreshPresetsIfNeeded();
        }

        public void UnsubscribeEvents()
        {
            presetManager.PresetsUpdated -= PresetManager_PresetsUpdated;
            eventsSubscribed = false;
        }

        public virtual string SaveViewChanges()
        {
            return string.Empty;
        }

        public void ReloadApplyToAllConfig()
        {
            ApplyToAll = Config.TeamListsApplyToAll;
        }

        protected abstract PresetActionTargetType PresetTargetType { get; }

        protected abstract string PresetsCategoryName { get; }

        /// <summary>
        /// Blank or whitespace names are ignored; otherwise the preset runs on the current targets
        /// and LoadView is called afterward so the list is rebuilt after the preset ran.
        /// </summary>
        protected virtual void ExecutePreset(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            presetManager.ExecutePreset(name, GetItemsToChange(), PresetTargetType);

            LoadView();
        }

        /// <summary>
        /// Returns the live Items or SelectedItems collection itself, so callers iterate whatever
        /// that collection holds at the time.
        /// </summary>
        protected IEnumerable<T> GetItemsToChange()
        {
            if (ApplyToAll)
            {
                return Items;
            }

            return SelectedItems;
        }

        /// <summary>
        /// Splits the applicable presets by category using a case-insensitive match on
        /// PresetsCategoryName: presets in other categories become OtherPresets menus, and presets
        /// in that category become TeamPresets buttons sorted by Order and bound to
        /// ExecutePresetCommand.
        /// </summary>
        protected void RefreshPresetsIfNeeded()
        {
            if (currentPresetsUpdatedCounter == presetManager.PresetsUpdatedCounter)
            {
                return;
            }

            var presets = PresetMenuFactory.CreateMenus(commandParam => ExecutePreset(commandParam as string), PresetTargetType, preset => !preset.Category.Equals(PresetsCategoryName, StringComparison.InvariantCultureIgnoreCase), null);
            OtherPresets = new ObservableCollection<MenuItemViewModel>(presets);

            var currentPresets = presetManager.GetActivePresetsApplicableTo(PresetTargetType, preset => preset.Category.Equals(PresetsCategoryName, StringComparison.InvariantCultureIgnoreCase))
                .Select(x => new ExecutePresetViewModel(x, ExecutePresetCommand))
                .OrderBy(x => x.Order);
            TeamPresets = new ObservableCollection<ExecutePresetViewModel>(currentPresets);

            // Recorded only after both collections have been rebuilt, so later calls skip work
            // until the manager's counter changes again.
            currentPresetsUpdatedCounter = presetManager.PresetsUpdatedCounter;
        }

        /// <summary>
        /// Takes a year off only when more than 365 days would still remain, so the contract cannot
        /// be moved to or before today. For example, 400 days left becomes about 35, while 300 days
        /// left or an already expired contract is left alone.
        /// </summary>
        private void RemoveOneYearContract()
        {
            foreach (var item in GetItemsToChange())
            {
                if (item.FullContract == null)
                {
                    continue;
                }

                var contract = item.FullContract;
                var currentDate = item.GameContext.CurrentInGameDate;
                if (contract.ContractExpiryDate > currentDate)
                {
                    var afterSub = contract.ContractExpiryDate - currentDate;
                    if (afterSub.TotalDays > 365)
                    {
                        contract.ContractExpiryDate = contract.ContractExpiryDate.AddYears(-1);
                    }
                }
            }
        }

        private void AddOneYearContract()
        {
            foreach (var item in GetItemsToChange())
            {
                if (item.FullContract == null)
                {
                    continue;
                }

                item.FullContract.ContractExpiryDate = item.FullContract.ContractExpiryDate.AddYears(1);
            }
        }

        /// <summary>
        /// Sets the expiry to the current in-game date; persons without a contract are skipped.
        /// </summary>
        private void ExpireContracts()
        {
            foreach (var item in GetItemsToChange())
            {
                var contract = item.FullContract;
                if (contract == null)
                {
                    continue;
                }

                contract.ContractExpiryDate = item.GameContext.CurrentInGameDate;
            }
        }

        /// <summary>
        /// Adds four years to the existing expiry date, not to today; an expired contract therefore
        /// stays behind the current date if it lapsed more than four years ago.
        /// </summary>
        private void RenewContracts()
        {
            foreach (var item in GetItemsToChange())
            {
                var contract = item.FullContract;
                if (contract == null)
                {
                    continue;
                }

                contract.ContractExpiryDate = contract.ContractExpiryDate.AddYears(4);
            }
        }

        /// <summary>
        /// Freeze.Instance() returns one shared object, and each target is removed from it one by
        /// one.
        /// </summary>
        private void UnFreezeSelected()
        {
            var freeze = Freeze.Instance();

            foreach (var item in GetItemsToChange())
            {
                freeze.Remove(item);
            }
        }

        private void FreezeSelected()
        {
            var freeze = Freeze.Instance();

            foreach (var item in GetItemsToChange())
            {
                freeze.Add(item);
            }
        }

        private void PresetManager_PresetsUpdated(object sender, EventArgs e)
        {
            RefreshPresetsIfNeeded();
        }

        /// <summary>
        /// Opens only SelectedItems in new tabs, regardless of ApplyToAll.
        /// </summary>
        private void OpenSelected()
        {
            this.RaiseEvent(new ItemsClickedEventArgs(SelectedItems, ItemClickedOpeningMode.NewTab, false));
        }
    }
}
