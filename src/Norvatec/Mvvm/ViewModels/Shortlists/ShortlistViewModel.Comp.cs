using System;
using System.Linq;
using System.Threading.Tasks;

namespace Norvatec.Mvvm.ViewModels.Shortlists
{
    internal partial class ShortlistViewModel
    {
        public ShortlistViewModel(PlayerGroup shortlist)
        {
            this.shortlist = shortlist;
            Name = shortlist.Label;
            LoadingDetails = new LoadingViewModel();
            RemoveSelectedPlayersCommand = new RelayCommand(RemoveSelectedPlayers, true);
            SaveAsCommand = new RelayCommand(SaveAs, true);
        }

        /// <summary>
        /// Reads the shortlist's players again in the background; the loading indicator shows
        /// until they are listed.
        /// </summary>
        public void LoadView()
        {
            LoadingDetails.IsLoading = true;
            Task.Run(LoadShortList);
        }

        /// <summary>
        /// Takes the selected players out of the shortlist's file (ShortlistManager's
        /// AddPlayersToPackage removes the players it is given), then reads the list again. A
        /// gamer's shortlist or an empty selection changes nothing.
        /// </summary>
        private void RemoveSelectedPlayers()
        {
            if (!CanRemovePlayers)
                return;

            try
            {
                ShortlistManager.GetInstance(GameSession.GetGame(true)).AddPlayersToPackage(shortlist, SelectedPlayers.ToList());
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e);
                ErrorDialogs.ShowUnexpectedError();
                return;
            }

            LoadingDetails.IsLoading = true;
            Task.Run(HandleRemovePlayers);
        }

        /// <summary>
        /// Asks for a file and saves the listed players there as a new shortlist.
        /// </summary>
        private void SaveAs()
        {
            CacheHolder.Cache.ShowSaveFileDialog(string.Empty, Name, "slf", "slf", SaveShortListAs);
        }
    }
}
