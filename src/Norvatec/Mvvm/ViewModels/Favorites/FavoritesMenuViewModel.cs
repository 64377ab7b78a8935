/*
 * Builds a favourites menu tree from the current game context, the saved favourites and the active
 * presets, and keeps that tree in step with later changes. Rebuild stores the context and lists
 * each valid gamer with links to their profile, nation, club and national team. It then adds fixed
 * category nodes and replays the saved favourites into them. Events from the favourites manager
 * add or remove single entries and save the favourites each time. Preset changes rebuild only the
 * presets node. Every leaf entry runs one shared command: game objects are passed on through
 * ItemPressed, and presets are executed.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Menus;

namespace Norvatec.Mvvm.ViewModels.Favorites
{
    internal partial class FavoritesMenuViewModel : ViewModel
    {
        /// <summary>
        /// Category nodes are created once and reused on every rebuild, so only their child
        /// collections are cleared and refilled.
        /// </summary>
        private readonly MenuItemViewModel players;
        private readonly MenuItemViewModel staff; 
        private readonly MenuItemViewModel clubs;
        private readonly MenuItemViewModel nations;
        private readonly MenuItemViewModel competitions;
        private readonly MenuItemViewModel presets;
        private readonly FavoritesManager favoritesManager;

        /// <summary>
        /// Taken from PresetManager.GetInstance in the constructor and used for both building and
        /// executing preset entries.
        /// </summary>
        private PresetManager presetManager;
        /// <summary>
        /// Set by Rebuild and read by AddGamerFavorites for its gamers and nations.
        /// </summary>
        private IGameEntity gameContext;

        /// <summary>
        /// Shared by every clickable entry; the pressed entry's CommandParameter decides what
        /// HandleItemPressed does.
        /// </summary>
        private ICommand ItemPressedCommand { get; set; }
        
        public event EventHandler<BaseObject> ItemPressed;
        
        public FavoritesMenuViewModel()
        {
            // Any exception during setup is logged, not thrown, so a failure here can leave later
            // fields unassigned.
            try
            {
                players = new MenuItemViewModel
                {
                    Header = "Players",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };
                
                staff = new MenuItemViewModel
                {
                    Header = "Staff",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };
                
                clubs = new MenuItemViewModel
                {
                    Header = "Clubs",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };
                
                nations = new MenuItemViewModel
                {
                    Header = "Nations",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };
            
                competitions = new MenuItemViewModel
                {
                    Header = "Competitions",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };

                presets = new MenuItemViewModel()
                {
                    Header = "Presets",
                    Items = new ObservableCollection<MenuItemViewModel>()
                };
            
                Items = new ObservableCollection<MenuItemViewModel>();
                
                ItemPressedCommand = new RelayCommand(obj => HandleItemPressed(obj), true);

                favoritesManager = FavoritesManager.Load();
                
                presetManager = PresetManager.GetInstance();
                
                // The handlers stay subscribed for the life of this object, so favourites changed
                // elsewhere update the menu without a rebuild.
                favoritesManager.ItemAdded += FavoritesManager_ItemAdded;
                favoritesManager.ItemRemoved += FavoritesManager_ItemRemoved;
                
                presetManager.PresetsChanged += PresetManager_PresetsUpdated;
            }
            catch (Exception ex) { FrameworkLog.GeneralLogger.Error(ex); }
        }

        public ObservableCollection<MenuItemViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        /// <summary>
        /// Empties only the top-level list; the category nodes keep their children until the next
        /// Rebuild clears them.
        /// </summary>
        internal void Clear()
        {
            Items.Clear();
        }
        
        public void Rebuild(IGameEntity gameContext)
        {
            try
            {
                this.gameContext = gameContext;

                // With a null context the method returns before clearing anything, so the menu
                // built last time stays on screen.
                if (this.gameContext == null)
                    return;
            
                Items.Clear();

                this.players.Items.Clear();
                this.staff.Items.Clear();
                this.clubs.Items.Clear();
                this.nations.Items.Clear();
                this.competitions.Items.Clear();

                // Gamer entries go into Items before the category nodes, so they appear at the top
                // of the menu.
                this.AddGamerFavorites();

                // The presets node is cleared inside BuildPresetsFavourites, so it is not among
                // the clears above.
                this.BuildPresetsFavourites();

                Items.Add(this.players);
                Items.Add(this.staff);
                Items.Add(this.clubs);
                Items.Add(this.nations);
                Items.Add(this.competitions);
                Items.Add(this.presets);

                // Each saved favourite goes through the same handler as a live addition, which
                // checks for duplicates and also saves once per item.
                List<FavoriteItem> items = this.favoritesManager?.GetCurrentSaveFavorites()?.Items;

                if (items == null)
                    return;

                foreach (FavoriteItem item in items)
                {
                    this.FavoritesManager_ItemAdded(this, item);
                }
            }
            catch (Exception ex) { FrameworkLog.GeneralLogger.Error(ex); }
        }
        
        private void AddGamerFavorites()
        {
            // The gamers are only checked for null here; Rebuild has already returned if the
            // context itself is null.
            if (this.gameContext.Gamers == null)
                return;
            
            foreach (Gamer gamer in this.gameContext.Gamers)
            {
                // Gamers that fail IsValid get no entry at all.
                if (!gamer.IsValid())
                    continue;
                    
                MenuItemViewModel profileMenuItem = new MenuItemViewModel()
                {
                    Header = LanguageText.GetTextOrFallback("/MainWindow/Common/Profile/@Name", "Profile"), 
                    CommandParameter = gamer, 
                    Command = this.ItemPressedCommand
                };
                    
                MenuItemViewModel nationMenuItem = new MenuItemViewModel()
                {
                    Header = gamer.Nation.Name,
                    Command = this.ItemPressedCommand,
                    CommandParameter = gamer.Nation
                };
                    
                // Profile, separator and nation are always present; a club and a national team
                // entry are appended only when they apply.
                ObservableCollection<MenuItemViewModel> submenuItems = new ObservableCollection<MenuItemViewModel>() { profileMenuItem, new SeparatorMenuItemViewModel(), nationMenuItem };
                    
                if (gamer.HasContract)
                {
                    AbstractClub contractClub = gamer.Contract.Club;
                        
                    submenuItems.Add(new SeparatorMenuItemViewModel());
                        
                    submenuItems.Add(new MenuItemViewModel()
                    {
                        Header = contractClub.ShortName,
                        Command = this.ItemPressedCommand,
                        CommandParameter = contractClub
                    });
                }
                
                // The national team gets an entry only if the gamer manages it and its club ID
                // differs from the gamer's own nation ID.
                if (gamer.NationalTeam != null && gamer.NationJob == JobType.Manager && gamer.NationalTeam.Club.ID != gamer.Nation.ID)
                {
                    Team nationalTeam = gamer.NationalTeam;

                    Address nationalTeamClubAddress = nationalTeam.Club.Address;

                    // The nation is matched by the team club's address; if none matches, the
                    // parameter is null and pressing the entry does nothing.
                    Nation nationalTeamNation = gameContext.Nations.FirstOrDefault(p => p.Address == nationalTeamClubAddress);
                    
                    submenuItems.Add(
                        new MenuItemViewModel()
                        {
                            Header = nationalTeam.ToString(),
                            Command = this.ItemPressedCommand,
                            CommandParameter = nationalTeamNation
                        });
                }
                
                // The gamer's node has no command of its own and only opens its submenu.
                MenuItemViewModel menuItem = new MenuItemViewModel()
                {
                    Header = gamer.DisplayedName,
                    Items = submenuItems
                };
                        
                this.Items.Add(menuItem);
            }
        }

        private void FavoritesManager_ItemAdded(object sender, FavoriteItem addedItem)
        {
            if (addedItem == null)
                return;
            
            // A type string with no category gives null, so nothing is added, but the favourites
            // are still saved below.
            MenuItemViewModel item = GetViewModelForType(addedItem.Type);
            
            // The duplicate check compares the FavoriteItem instance by reference, so the same
            // favourite added twice gets one entry.
            if (item?.Items != null && GetItemFromCollection(item.Items, addedItem) == null)
            {
                item.Items.Add(new MenuItemViewModel
                {
                    Header = addedItem.Name,
                    Command = this.ItemPressedCommand,
                    CommandParameter = addedItem
                });
                
                // Called after each change so the category node can update its own visibility from
                // its child count.
                item.RefreshVisibility();
            }
            
            this.favoritesManager.Save();
        }
        
        private void FavoritesManager_ItemRemoved(object sender, FavoriteItem removedItem)
        {
            if (removedItem == null)
                return;

            MenuItemViewModel item = GetViewModelForType(removedItem.Type);

            if (item?.Items != null)
            {
                // An entry is found only if it was built with this same FavoriteItem instance.
                MenuItemViewModel viewModel = GetItemFromCollection(item.Items, removedItem);

                if (viewModel != null)
                {
                    item.Items.Remove(viewModel);
                }
                
                item.RefreshVisibility();
            }
            
            this.favoritesManager.Save();
        }
        
        private void HandleItemPressed(object obj)
        {
            // A FavoriteItem is first resolved to its game object. Other BaseObjects, such as
            // gamers, nations and clubs, are forwarded as they are. Presets are run by the manager
            // and raise no event.
            if (obj is FavoriteItem item && GetFavoriteItemGameObject(item) is BaseObject gameObj)
                this.ItemPressed?.Invoke(this, gameObj);
            else if (obj is BaseObject baseObject)
                this.ItemPressed?.Invoke(this, baseObject);
            else if (obj is Preset preset)
                presetManager.ExecutePreset(preset);
        }
        
        private static MenuItemViewModel GetItemFromCollection(ICollection<MenuItemViewModel> collection, object item)
        {
            // Object equality here compares references, not field values.
            return collection.FirstOrDefault(viewModel => viewModel.CommandParameter == item);
        }
        
        /// <summary>
        /// Matching is exact and case-sensitive; presets have no type string because
        /// BuildPresetsFavourites fills them separately.
        /// </summary>
        private MenuItemViewModel GetViewModelForType(string itemType)
        {
            if (itemType == "player")
                return this.players;
            
            if (itemType == "staff")
                return this.staff;

            if (itemType == "club")
                return this.clubs;

            if (itemType == "nation")
                return this.nations;

            if (itemType == "competition")
                return this.competitions;

            return null;
        }
        
        /// <summary>
        /// Preset changes rebuild the presets node in place, and that node object stays in Items.
        /// </summary>
        private void PresetManager_PresetsUpdated(object sender, EventArgs e)
        {
            this.BuildPresetsFavourites();
        }
        
        private void BuildPresetsFavourites()
        {
            // Clearing first stops repeated PresetsChanged events from adding the same entries
            // twice.
            this.presets.Items.Clear();
            
            // Only presets with at least one action that has targets are listed, grouped by
            // category. For example, A and B in category X and C in category Y give two submenus:
            // X with A and B, and Y with C.
            foreach (IGrouping<string, Preset> grouping in presetManager.ActivePresets.Where(preset => preset.Actions.Any(p => p.TargetIds.Count > 0)).GroupBy(preset => preset.Category))
            {
                MenuItemViewModel submenuItems = new MenuItemViewModel{
                    Items = new ObservableCollection<MenuItemViewModel>(
                                grouping.Select(preset =>
                                    new MenuItemViewModel
                                    {
                                        Header = preset.Name,
                                        Command = ItemPressedCommand,
                                        CommandParameter = preset
                                    })),
                    Header = grouping.Key

                };
                
                this.presets.Items.Add(submenuItems);
            }

            // Refreshed after the rebuild so the node's visibility matches however many categories
            // were added, including none.
            this.presets.RefreshVisibility();
        }
    }
}
