/*
 * Builds the shortlists menu as a flat list of menu item view models and reports the shortlist a
 * user picks through the ItemPressed event. Each entry wraps a RelayCommand whose closure captures
 * one PlayerGroup and routes it to ViewShortlist, so picks from a list and from a file all end at
 * that one event. The ShortlistManager supplies the shortlists, and its ShortlistsChanged event
 * triggers Rebuild so the menu follows the manager's state. Opening a file goes through the
 * cache's file dialog, which calls back later with the selected paths.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Mvvm.ViewModels.Menus;
using System.IO;

namespace Norvatec.Mvvm.ViewModels.Shortlists
{
    public partial class ShortlistsMenuViewModel
        : ViewModel
    {
        private IGameEntity gameContext;
        /// <summary>
        /// Obtained once in the constructor and used for the list, load, register and clear
        /// operations below.
        /// </summary>
        private readonly ShortlistManager shortlistManager;

        public ShortlistsMenuViewModel()
        {
            this.shortlistManager = ShortlistManager.GetInstance(this.gameContext);
            // Any change to the manager's shortlists leads to a Rebuild of this menu.
            this.shortlistManager.ShortlistsChanged += ShortlistManager_ShortListsChanged;
            this.Items = new ObservableCollection<MenuItemViewModel>();
        }

        public ObservableCollection<MenuItemViewModel> Items
        {
            get => this.items;
            set => this.RaiseAndSetIfChanged(ref this.items, value);
        }

        internal event EventHandler<PlayerGroup> ItemPressed;

        internal void Clear()
        {
            this.Items.Clear();
        }

        private void LoadShortlistFromFile()
        {
            // The filter names the accepted extensions; the chosen paths arrive later in
            // LoadLastShortlistFromFile, not in this method.
            CacheHolder.Cache.ShowOpenFileDialog(
                string.Empty,
                string.Empty,
                "slf;fmf",
                LoadLastShortlistFromFile,
                null);
        }

        private void ClearRecentlyUsedList()
        {
            this.shortlistManager.ClearShortlists();
        }

        private void ViewShortlist(PlayerGroup shortlist)
        {
            this.ItemPressed.Invoke(this, shortlist);
        }

        private void AddPreviouslyLoadedShortlistFiles()
        {
            var previouslyLoadedShortlists = this.shortlistManager.GetPreviouslyLoadedShortlists();
            // A null or empty result returns before the separator is added, so no lone separator
            // is left at the end of the menu.
            if (previouslyLoadedShortlists is null)
            {
                return;
            }

            if (!previouslyLoadedShortlists.Any())
            {
                return;
            }

            this.Items.Add(new SeparatorMenuItemViewModel());

            foreach (var shortlist in previouslyLoadedShortlists)
            {
                // The foreach variable is fresh on each iteration, so each command views its own
                // shortlist.
                this.Items.Add(new MenuItemViewModel
                {
                    Header = shortlist.Label,
                    Command = new RelayCommand(() => ViewShortlist(shortlist), true)
                });
            }
        }

        private void AddIngameShortlists()
        {
            var ingameShortlists = this.shortlistManager.LoadShortlists();

            if (ingameShortlists is null)
            {
                return;
            }

            if (!ingameShortlists.Any())
            {
                return;
            }

            // In-game shortlists sit under one submenu whose header uses the localized text or
            // falls back to "Ingame".
            var ingameShortlistsMenuItem = new MenuItemViewModel
            {
                Header = LanguageText.GetTextOrFallback("/MainWindow/Shortlists/Ingame/@Name", "Ingame")
            };

            ingameShortlistsMenuItem.Items = new ObservableCollection<MenuItemViewModel>(
                ingameShortlists.Select(s => new MenuItemViewModel
                {
                    Header = s.Label,
                    Command = new RelayCommand(() => ViewShortlist(s), true)
                }));

            // The separator and submenu are added only after the submenu is fully built.
            this.Items.Add(new SeparatorMenuItemViewModel());
            this.Items.Add(ingameShortlistsMenuItem);
        }

        private void ShortlistManager_ShortListsChanged()
        {
            Rebuild(this.gameContext);
        }

        private void LoadShortlistFromFile(string fileName)
        {
            // Uses the game from GameSession instead of the stored context, and names the
            // shortlist after the file, so "Targets.slf" becomes "Targets".
            var shortlistManager = ShortlistManager.GetInstance(GameSession.GetGame(true));
            var shortlistName = Path.GetFileNameWithoutExtension(fileName);
            var shortlist = shortlistManager.OpenShortlist(fileName, shortlistName, null);

            this.ViewShortlist(shortlist);
        }

        private void LoadLastShortlistFromFile(string[] selectedFiles)
        {
            // Only the first selected path is used; an empty selection gives a null fileName.
            var fileName = selectedFiles.FirstOrDefault();
            var shortlist = this.shortlistManager.LoadShortlist(fileName, false, true);

            // A failed load returns here, so the file is neither registered nor shown.
            if (shortlist is null)
            {
                return;
            }

            this.shortlistManager.RegisterShortlist(fileName);

            this.ViewShortlist(shortlist);
        }
    }
}
