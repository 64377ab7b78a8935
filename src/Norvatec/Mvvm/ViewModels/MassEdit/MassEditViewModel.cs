/*
 * Holds a mass edit for one of three kinds of game object (players, staff members or clubs), each
 * with its own editor and its own list of items to change. ShowFilter opens the advanced search,
 * and FilterCommandHandler copies the result into the list for the selected kind and refreshes the
 * count in FilterDescription. Execute then applies that kind's editor to its list, but only after
 * SetGameContext has given it a non-null context. The selected kind comes from SelectedViewModel
 * or SelectedTabIndex, and every check tests players first, then clubs, then staff, so the
 * commands and Execute settle on the same editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Avalonia.Controls;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.MassEdit.Clubs;
using Norvatec.Mvvm.ViewModels.MassEdit.Extensions;
using Norvatec.Mvvm.ViewModels.MassEdit.Players;
using Norvatec.Mvvm.ViewModels.MassEdit.StaffMembers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Serilog;
using JetBrains.Annotations;

namespace Norvatec.Mvvm.ViewModels.MassEdit
{
    [UsedImplicitly]
    internal class MassEditViewModel : ViewModel
    {
        /// <summary>
        /// Items found by the search for each kind. On a matching search result, the whole list is
        /// replaced by a new one; items are never appended.
        /// </summary>
        private List<Player> playersToEdit;
        private List<Staff> staffMembersToEdit;
        private List<Club> clubsToEdit;
        private string filterDescription;
        /// <summary>
        /// Tab 0 is players, 1 is staff members and 2 is clubs, as the IsFilter properties read it.
        /// The default of 0 makes players the starting kind, so the constructor shows "0 players".
        /// </summary>
        private int selectedTabIndex;
        private PlayersMassEditViewModel playersMassEditViewModel;
        /// <summary>
        /// Made once and reused by every ShowFilter call; SetGameContext passes the context to it.
        /// </summary>
        private readonly AdvancedSearchViewModel advancedSearchViewModel;
        private ClubsMassEditViewModel clubsMassEditViewModel;
        private StaffMembersMassEditViewModel staffMembersMassEditViewModel;
        /// <summary>
        /// Null until SetGameContext sets it. While it is null, Execute returns false without
        /// showing any message.
        /// </summary>
        private IGameEntity gameContext;

        /// <summary>
        /// The three editors and the search that picks their lists are made up front. Each list
        /// starts empty, so Execute edits nothing until the filter has chosen one.
        /// </summary>
        public MassEditViewModel()
        {
            advancedSearchViewModel = new AdvancedSearchViewModel();
            PlayersMassEdit = new PlayersMassEditViewModel();
            ClubsMassEdit = new ClubsMassEditViewModel();
            StaffMembersMassEdit = new StaffMembersMassEditViewModel();
            playersToEdit = new List<Player>();
            clubsToEdit = new List<Club>();
            staffMembersToEdit = new List<Staff>();
            // Each command acts on the editor chosen at the moment it runs, not at construction.
            ResetCommand = new RelayCommand(ResetSelectedValues, true);
            SaveCommand = new RelayCommand(SaveSelectedValues, true);
            LoadCommand = new RelayCommand(LoadSelectedValues, true);
            FilterCommand = new RelayCommand(ShowFilter, true);
            RefreshFilterDescription();
        }

        public ICommand OkCommand { get; set; }
        
        public ICommand CancelCommand { get; set; }
        
        public ICommand ResetCommand { get; private set; }
        
        public ICommand LoadCommand { get; private set; }
        
        public ICommand SaveCommand { get; private set; }
        
        public ICommand FilterCommand { get; private set; }

        /// <summary>
        /// Either this or SelectedTabIndex can choose the kind, and when they disagree the kind
        /// tested first wins. For example, a clubs editor here with tab index 0 still counts as
        /// players.
        /// </summary>
        public ViewModel SelectedViewModel { get; set; }
        
        public int SelectedTabIndex
        {
            get => selectedTabIndex;
            set => RaiseAndSetIfChanged(ref selectedTabIndex, value);
        }

        public string FilterDescription
        {
            get => filterDescription;
            set => RaiseAndSetIfChanged(ref filterDescription, value);
        }

        public PlayersMassEditViewModel PlayersMassEdit
        {
            get => playersMassEditViewModel;
            set => RaiseAndSetIfChanged(ref playersMassEditViewModel, value);
        }

        public ClubsMassEditViewModel ClubsMassEdit
        {
            get => clubsMassEditViewModel;
            set => RaiseAndSetIfChanged(ref clubsMassEditViewModel, value);
        }

        public StaffMembersMassEditViewModel StaffMembersMassEdit
        {
            get => staffMembersMassEditViewModel;
            set => RaiseAndSetIfChanged(ref staffMembersMassEditViewModel, value);
        }

        /// <summary>
        /// Returns true only when the selected kind's list has items and its editor was applied.
        /// Example: with a context set, SelectedViewModel null and tab 2, the players test fails
        /// and the clubs test passes, so clubsToEdit is edited with ClubsMassEdit. If no kind
        /// matches, the &amp;&amp; short-circuits and false is returned with no dialog.
        /// </summary>
        public bool Execute()
        {
            if (null == gameContext)
                return false;
            
            if (IsFilterPlayersSelected)
            {
                return ExecuteMassEdit(playersToEdit, PlayersMassEdit);
            }
            
            if (IsFilterClubsSelected)
            {
                return ExecuteMassEdit(clubsToEdit, ClubsMassEdit);
            }

            return IsFilterStaffMembersSelected && ExecuteMassEdit(staffMembersToEdit, StaffMembersMassEdit);
        }

        /// <summary>
        /// The context is stored before the null check, so passing null clears it and makes Execute
        /// return false. The search and the editors are not called in that case. Only the players
        /// and staff editors are refreshed from a new context.
        /// </summary>
        internal void SetGameContext(IGameEntity gameContext)
        {
            this.gameContext = gameContext;

            if (null == gameContext)
                return;

            advancedSearchViewModel.SetGameContext(gameContext);

            PlayersMassEdit.UpdateDataFromGameContext(gameContext);
            StaffMembersMassEdit.UpdateDataFromGameContext(gameContext);
        }

        /// <summary>
        /// Shared by all three kinds. A null or empty list shows the localized "list empty" message
        /// and returns false; otherwise the editor, as an IItemFilterChain, is handed the whole
        /// list through IEnumerableExtensions.Apply.
        /// </summary>
        private bool ExecuteMassEdit<T>(IEnumerable<T> itemsToEdit, IItemFilterChain<T> filters)
        {
            if (itemsToEdit == null || !itemsToEdit.Any())
            {
                ErrorDialogs.ShowTitledWithType(LanguageText.GetText("/MainWindow/MassEdit/INFO/@Name"),
                LanguageText.GetText("/MainWindow/MassEdit/ListEmpty/@Name"), DialogButtons.Ok);
                
                return false;
            }

            IEnumerableExtensions.Apply(itemsToEdit, filters);

            return true;
        }

        /// <summary>
        /// The three tests can overlap: a view model of one kind and a tab index of another make
        /// two of them true at once, which is why every caller checks them in a fixed order.
        /// </summary>
        private bool IsFilterPlayersSelected
        {
            get => SelectedViewModel is PlayersMassEditViewModel || SelectedTabIndex == 0;
        }

        private bool IsFilterStaffMembersSelected
        {
            get => SelectedViewModel is StaffMembersMassEditViewModel || SelectedTabIndex == 1;
        }

        private bool IsFilterClubsSelected
        {
            get => SelectedViewModel is ClubsMassEditViewModel || SelectedTabIndex == 2;
        }

        /// <summary>
        /// Shows the count for the selected kind only. When no kind matches, the previous text is
        /// left as it was.
        /// </summary>
        private void RefreshFilterDescription()
        {
            if (IsFilterPlayersSelected)
            {
                FilterDescription = $"{playersToEdit.Count} players";
                return;
            }

            if (IsFilterClubsSelected)
            {
                FilterDescription = $"{clubsToEdit.Count} clubs";
                return;
            }
            
            if (IsFilterStaffMembersSelected)
            {
                FilterDescription = $"{staffMembersToEdit.Count} staff members";
            }
        }

        /// <summary>
        /// Called by the search dialog with its result. A null list only refreshes the text.
        /// Otherwise the result replaces the selected kind's list only if its element type matches.
        /// For example, on tab 1 an IEnumerable&lt;Staff&gt; of 12 gives staffMembersToEdit 12
        /// items and "12 staff members", while a list of another element type leaves every list
        /// unchanged.
        /// </summary>
        private void FilterCommandHandler((object, Type) result)
        {
            var (listToBeEdited, itemsType) = result;

            if (listToBeEdited == null)
            {
                RefreshFilterDescription();
                return;
            }

            if (IsFilterPlayersSelected && listToBeEdited is IEnumerable<Player> playersList)
            {
                // ToList copies the items into a new list, so later changes to the search's own
                // collection do not alter the list to edit.
                this.playersToEdit = playersList.ToList();
                RefreshFilterDescription();
                return;
            }

            if (IsFilterClubsSelected && listToBeEdited is IEnumerable<Club> clubsList)
            {
                this.clubsToEdit = clubsList.ToList();
                RefreshFilterDescription();
                return;
            }

            if (IsFilterStaffMembersSelected && listToBeEdited is IEnumerable<Staff> itemList)
            {
                this.staffMembersToEdit = itemList.ToList();
            }

            RefreshFilterDescription();
        }

        /// <summary>
        /// The editor Execute would apply, picked in the same order: players, clubs, then staff.
        /// </summary>
        private ViewModel GetSelectedEditor()
        {
            if (IsFilterPlayersSelected)
            {
                return PlayersMassEdit;
            }

            if (IsFilterClubsSelected)
            {
                return ClubsMassEdit;
            }

            return IsFilterStaffMembersSelected ? StaffMembersMassEdit : null;
        }

        /// <summary>
        /// Opens the advanced search on the tab of the same kind as the selected editor; its result
        /// becomes that editor's list through FilterCommandHandler.
        /// </summary>
        private void ShowFilter()
        {
            advancedSearchViewModel.SelectedTabIndex = SelectedTabIndex;
            advancedSearchViewModel.SelectedViewModel = null;
            CacheHolder.Cache.ShowAdvancedSearchDialog(advancedSearchViewModel, FilterCommandHandler, CacheHolder.Cache.MassEditSearchDialogId);
        }

        /// <summary>
        /// When GetSelectedEditor returns null, no case matches and nothing is reset.
        /// </summary>
        private void ResetSelectedValues()
        {
            switch (GetSelectedEditor())
            {
                case PlayersMassEditViewModel players:
                    players.ResetFilters();
                    break;
                case ClubsMassEditViewModel clubs:
                    clubs.ResetFilters();
                    break;
                case StaffMembersMassEditViewModel staffMembers:
                    staffMembers.ResetFilters();
                    break;
            }
        }

        /// <summary>
        /// Passes the selected editor a localized dialog title, with an English fallback, and
        /// "massedit.json" as the file name.
        /// </summary>
        private void SaveSelectedValues() => GetSelectedEditor().SaveToFile(
            LanguageText.GetTextOrFallback("/MainWindow/MassEdit/SaveValues/@Name", "Save mass edit"), "massedit.json");

        private void LoadSelectedValues() => GetSelectedEditor().LoadFromFile(
            LanguageText.GetTextOrFallback("/MainWindow/MassEdit/LoadValues/@Name", "Load mass edit"));
    }
}
