using System;
using System.Collections.ObjectModel;
using Norvatec.Mvvm.ViewModels.Menus;

namespace Norvatec.Mvvm.ViewModels.Shortlists
{
    public partial class ShortlistsMenuViewModel
    {
        private ObservableCollection<MenuItemViewModel> items;

        /// <summary>
        /// Builds the menu for the loaded game: loading a shortlist file and clearing the recent
        /// list, then the shortlist files opened before and the game's own shortlists. A null
        /// context leaves the menu as it is.
        /// </summary>
        internal void Rebuild(IGameEntity gameContext)
        {
            try
            {
                this.gameContext = gameContext;

                if (this.gameContext == null)
                    return;

                // The manager is made once, before any game is loaded, so it is given the game here.
                this.shortlistManager.SetSession(this.gameContext);

                this.Items.Clear();

                this.Items.Add(new MenuItemViewModel
                {
                    Header = LanguageText.GetTextOrFallback("/MainWindow/Shortlists/LoadFromFile/@Name", "Load shortlist from file"),
                    Command = new RelayCommand(() => LoadShortlistFromFile(), true)
                });
                this.Items.Add(new MenuItemViewModel
                {
                    Header = LanguageText.GetTextOrFallback("/MainWindow/Shortlists/ClearRecentlyUsedList/@Name", "Clear recently used list"),
                    Command = new RelayCommand(ClearRecentlyUsedList, true)
                });

                this.AddPreviouslyLoadedShortlistFiles();
                this.AddIngameShortlists();
            }
            catch (Exception ex) { FrameworkLog.GeneralLogger.Error(ex); }
        }
    }
}
