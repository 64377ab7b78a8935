/*
 * Shows one shortlist's players, lets the user select some, and can save the current list under a
 * new file name. LoadShortList syncs the shortlist with the current game through ShortlistManager,
 * then hands PopulatePlayers and the reset of the loading flag to
 * ProfileHolder.Profile.InvokeAsync. Removing players ends by reloading the list. Saving to a file
 * raises a click event that carries the newly opened shortlist.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Shortlists
{
    internal partial class ShortlistViewModel : ViewModel, IGenericView, ISavableView
    {
        private string name;
        private IEnumerable<Player> players;
        private IEnumerable<Player> selectedPlayers;
        private LoadingViewModel loadingDetails;
        /// <summary>
        /// Fixed for the life of the view model; PopulatePlayers copies its Players into the
        /// bindable Players property.
        /// </summary>
        private readonly PlayerGroup shortlist;

        public ICommand RemoveSelectedPlayersCommand { get; private set; }

        public ICommand SaveAsCommand { get; private set; }

        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public IEnumerable<Player> Players
        {
            get => players;
            set => RaiseAndSetIfChanged(ref players, value);
        }

        public IEnumerable<Player> SelectedPlayers
        {
            get => selectedPlayers;
            set
            {
                RaiseAndSetIfChanged(ref selectedPlayers, value);
                // CanRemovePlayers depends on the selection, so it is raised again with every
                // change to the selection.
                RaisePropertyChanged(nameof(CanRemovePlayers));
            }
        }

        public LoadingViewModel LoadingDetails
        {
            get => loadingDetails;
            set => RaiseAndSetIfChanged(ref loadingDetails, value);
        }

        /// <summary>
        /// A gamer shortlist can never be edited here, and a null or empty selection also turns
        /// removal off.
        /// </summary>
        public bool CanRemovePlayers => !shortlist.IsGamer && SelectedPlayers != null && SelectedPlayers.Any();

        private void LoadShortList()
        {
            try
            {
                ShortlistManager.GetInstance(GameSession.GetGame(true)).SyncPlayers(this.shortlist);
                ProfileHolder.Profile.InvokeAsync(PopulatePlayers);
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
                ErrorDialogs.ShowUnexpectedError();
            }
            finally
            {
                // Runs whether or not the sync failed, so the loading indicator is cleared even
                // after an error.
                ProfileHolder.Profile.InvokeAsync(delegate
                {
                    LoadingDetails.IsLoading = false;
                });
            }
        }

        public string SaveViewChanges()
        {
            return string.Empty;
        }

        private void HandleRemovePlayers()
        {
            LoadShortList();
        }

        private void PopulatePlayers()
        {
            Players = shortlist.Players;
            LoadingDetails.IsLoading = false;
        }

        private void SaveShortListAs(string fileName)
        {
            var fileInstance = ShortlistManager.GetInstance(GameSession.GetGame(true));
            // The file name without its folder or extension becomes the shortlist name; for
            // example, "Scouts/Top.xml" gives "Top".
            var name = Path.GetFileNameWithoutExtension(fileName);
            PlayerGroup shortlist = fileInstance.OpenShortlist(fileName, name, Players.ToList());

            // Listeners receive the newly opened shortlist as the clicked item.
            ClickEventHub.Raise(this, new ItemClickedEventArgs(shortlist));
        }
    }
}
