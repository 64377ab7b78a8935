namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    
    using Norvatec.Framework.GameObjects;
    using Norvatec.Framework.Presets;
    using Norvatec.Mvvm.Events;
    using Norvatec.Mvvm.Interfaces;
    using Norvatec.Mvvm.ViewModels.Clubs;
    
    /// <summary>
    /// This is the ViewModel associated to the <code>StaffView</code>.
    /// </summary>
    /// <seealso cref="IGenericView" />.
    /// <seealso cref="ISavableView" />.
    internal partial class StaffMembersViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The preset manager.
        /// </summary>
        private PresetManager presetManager;
        
        /// <summary>
        /// The Team this class is targeting.
        /// </summary>
        private AbstractClub abstractClub;
        
        /// <summary>
        /// Object associated with the Context Menu.
        /// </summary>
        private object contextMenu;

        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Execute Preset command.
        /// </value>
        public ICommand ExecutePresetCommand { get; protected set; }
        
        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Select All command.
        /// </value>
        public ICommand SelectAllCommand { get; protected set; }

        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Freeze Selected command.
        /// </value>
        public ICommand FreezeSelectedCommand { get; protected set; }
        
        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Un Freeze Selected command.
        /// </value>
        public ICommand UnFreezeSelectedCommand { get; protected set; }

        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Renew Contracts command.
        /// </value>
        public ICommand RenewContractsCommand { get; protected set; }
        
        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// expire Contracts command.
        /// </value>
        public ICommand ExpireContractsCommand { get; protected set; }

        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Add One Year Contract command.
        /// </value>
        public ICommand AddOneYearContractCommand { get; protected set; }
        
        /// <summary>
        /// Command associated with the <code>StaffList</code>.
        /// </summary>
        /// <value>
        /// Remove One Year Contract command.
        /// </value>
        public ICommand RemoveOneYearContractCommand { get; protected set; }
        
        /// <summary>
        /// Gets or sets the staff.
        /// </summary>
        /// <value>
        /// The staff.
        /// </value>
        public ObservableCollection<Staff> StaffMembers
        {
            get => this.staffMembers;
            set => this.RaiseAndSetIfChanged(ref this.staffMembers, value);
        }
        
        /// <summary>
        /// Gets or sets the context menu.
        /// </summary>
        /// <value>
        /// The context menu.
        /// </value>
        public object ContextMenu
        {
            get => this.contextMenu ?? (this.contextMenu = null);
            set => this.RaiseAndSetIfChanged(ref this.contextMenu, value);
        }
        
        /// <summary>
        /// Gets the abstract club.
        /// </summary>
        /// <value>
        /// Target Team.
        /// </value>
        public AbstractClub AbstractClub 
        {
           get => this.abstractClub; 
           private set => this.RaiseAndSetIfChanged(ref this.abstractClub, value); 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StaffMembersViewModel"/> class.
        /// </summary>
        /// <param name="abstractClub">The targeted club or nation.</param>
        public StaffMembersViewModel(AbstractClub abstractClub)
        {
            this.presetManager = PresetManager.GetInstance();
            
            this.AbstractClub = abstractClub;

            this.ExecutePresetCommand = new RelayCommand(this.OnExecutePreset, true);

            this.SelectAllCommand = new RelayCommand(this.SelectAll, true);

            this.AddOneYearContractCommand = new RelayCommand(this.AddOneYearContract, true);
            this.RemoveOneYearContractCommand = new RelayCommand(this.RemoveOneYearContract, true);

            this.FreezeSelectedCommand = new RelayCommand(this.FreezeSelected, true);
            this.UnFreezeSelectedCommand = new RelayCommand(this.UnFreezeSelected, true);

            this.RenewContractsCommand = new RelayCommand(this.RenewContracts, true);
            this.ExpireContractsCommand = new RelayCommand(this.ExpireContracts, true);
        }
        
        /// <summary>
        /// Loads the team information.
        /// </summary>
        public void LoadView()
        {
            var mergedStaffMembers = new List<Staff>();
            
            // Staff are gathered in a fixed order: chairman, managing directors, director of
            // football, team managers, coaches, physios, scouts. Nations have no chairman,
            // director of football or scouts. Any other kind of AbstractClub gives an empty list.
            if (this.AbstractClub is Club club)
            {
                if (club.Chairman != null)
                    mergedStaffMembers.Add(club.Chairman);
                
                if (club.ManDirectors != null)
                    mergedStaffMembers.AddRange(club.ManDirectors);
                
                // No null check is needed here because nulls are filtered out when the collection
                // is built.
                mergedStaffMembers.Add(club.DirectorOfFootball);

                foreach (var team in club.Teams)
                    mergedStaffMembers.Add(team.Manager);
                
                if (club.Coaches != null)
                    mergedStaffMembers.AddRange(club.Coaches);
                
                if (club.Physio != null)
                    mergedStaffMembers.AddRange(club.Physio);
                
                if (club.Scouts != null)
                    mergedStaffMembers.AddRange(club.Scouts);
            }
            else if (this.AbstractClub is Nation nation)
            {
                if (nation.ManDirectors != null)
                    mergedStaffMembers.AddRange(nation.ManDirectors);
                
                foreach (var team in nation.Teams)
                    mergedStaffMembers.Add(team.Manager);
                
                if (nation.Coaches != null)
                    mergedStaffMembers.AddRange(nation.Coaches);
                
                if (nation.Physio != null)
                    mergedStaffMembers.AddRange(nation.Physio);
            }
            
            // Null entries (an unset director of football or team manager) are dropped here.
            // Distinct then keeps only the first occurrence under Staff's equality, so someone
            // listed in two roles, such as one manager of two teams, appears once and in the
            // earlier role's position.
            this.StaffMembers = new ObservableCollection<Staff>(mergedStaffMembers.Where(item => item != null).Distinct());
        }
        
        /// <summary>
        /// Gets the save data.
        /// </summary>
        /// <returns>A success message or an error description in case of failure.</returns>
        public string SaveViewChanges()
        {
            return string.Empty;
        }

        /// <summary>
        /// Executes the preset.
        /// Replaces values with the ones of the preset one.
        /// </summary>
        /// <param name="name">The preset name.</param>
        private void ExecutePreset(string name)
        {
            // Empty or whitespace names are ignored, as are non-string command parameters, which
            // arrive here as null.
            if (string.IsNullOrWhiteSpace(name)) return;
            
            this.presetManager.Load(name, this.StaffMembers, PresetActionTargetType.Staff);
            // The list is rebuilt after the preset is applied, so the view binds to a fresh
            // collection.
            this.LoadView();
        }
        
        /// <summary>
        /// Removes the one year contract.
        /// </summary>
        private void RemoveOneYearContract()
        {
            // This acts on every listed member, not on a selection. StaffMembers is only assigned
            // in LoadView within this class, so LoadView must run before any of these commands.
            foreach (var staff in this.StaffMembers)
            {
                if (!staff.HasContract) continue;

                var contract = staff.Contract;

                var currentYear = staff.Context.CurrentDate;

                // Contracts that have already expired, or that end today, are left unchanged.
                if (contract.ContractExpiryDate <= currentYear) continue;
                
                var timeSpan = contract.ContractExpiryDate - currentYear;

                // A contract with 365 days or fewer remaining is skipped, so the expiry never
                // drops before the current date. For example, 400 days left becomes about 35; 300
                // days left stays at 300.
                if (timeSpan.TotalDays <= 365) continue;

                contract.ContractExpiryDate = contract.ContractExpiryDate.AddYears(-1);
            }
        }
        
        /// <summary>
        /// Add one year contract.
        /// </summary>
        private void AddOneYearContract()
        {
            foreach (var staff in this.StaffMembers)
            {
                if (!staff.HasContract) continue;
                // The year is added to the existing expiry rather than to the current date, so an
                // expired contract may still end in the past. AddYears moves a 29 February expiry
                // to 28 February.
                staff.Contract.ContractExpiryDate = staff.Contract.ContractExpiryDate.AddYears(1);
            }
        }
        
        /// <summary>
        /// Expires the contracts.
        /// </summary>
        private void ExpireContracts()
        {
            foreach (var staff in this.StaffMembers)
            {
                if (!staff.HasContract) continue;
                // After this, RemoveOneYearContract skips these contracts because their expiry
                // equals the current date.
                staff.Contract.ContractExpiryDate = staff.Context.CurrentDate;
            }
        }
        
        /// <summary>
        /// Renews the contracts.
        /// </summary>
        private void RenewContracts()
        {
            foreach (var staff in this.StaffMembers)
            {
                if (!staff.HasContract) continue;
                // Adds four years to the existing expiry, not to the current date.
                staff.Contract.ContractExpiryDate = staff.Contract.ContractExpiryDate.AddYears(4);
            }
        }

        /// <summary>
        /// Uns the freeze selected.
        /// </summary>
        private void UnFreezeSelected()
        {
            var freezeManager = FreezeManager.GetInstance();
            // This acts on every listed member, whether or not that member is frozen.
            foreach (var staff in this.StaffMembers)
                freezeManager.RemoveStaffFreeze(staff, false);
        }
        
        /// <summary>
        /// Freezes the selected.
        /// </summary>
        private void FreezeSelected()
        {
            var freezeManager = FreezeManager.GetInstance();
            foreach (var staff in this.StaffMembers)
                freezeManager.FreezeStaff(staff);
        }

        /// <summary>
        /// Selects all.
        /// </summary>
        private void SelectAll()
        {
            // The whole list is passed to the event hub as clicked items. The selection is handled
            // by the event's subscribers, not here.
            ClickEventHub.Raise(this, new ItemsClickedEventArgs(this.StaffMembers));
        }

        /// <summary>
        /// Handles the ExecutePresetCommand execution.
        /// </summary>
        /// <param name="name">The preset to load.</param>
        private void OnExecutePreset(object name)
        {
            // 'as' turns any non-string parameter into null, and ExecutePreset then ignores it.
            this.ExecutePreset(name as string);
        }
    }
}
