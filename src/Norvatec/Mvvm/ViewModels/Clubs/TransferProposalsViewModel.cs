/*
 * Lists the transfers a club takes part in and saves edited values back. LoadView must run before
 * SaveViewChanges, since Items is only filled there.
 */
using Avalonia.Interactivity;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal class TransferProposalsViewModel : ViewModel, IGenericView, ISavableView
    {
		private readonly Club club;
        private ObservableCollection<TransferProposalItemViewModel> items;
        private TransferProposalItemViewModel selectedItem;

        public TransferProposalsViewModel(Club club)
        {
			this.club = club;
		}

        public ObservableCollection<TransferProposalItemViewModel> Items 
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }
        public TransferProposalItemViewModel SelectedItem 
        {
            get => selectedItem;
            set => RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void LoadView()
        {
            var clubId = club?.ID ?? 0;
			// Keeps each transfer whose seller team or buyer team belongs to this club, compared
			// by ID; a transfer from club 5 to club 9 appears for both clubs.
			var transferInfos = club?.Context.Transfers.FindAll(p => p.SellerTeam.Club.ID == clubId || p.BuyerTeam.Club.ID == clubId);
			Items = new ObservableCollection<TransferProposalItemViewModel>(transferInfos.Select(p => new TransferProposalItemViewModel(p)));
			// Null when the club has no transfers.
			SelectedItem = Items.FirstOrDefault();
		}

        public string SaveViewChanges()
        {
            foreach (var item in Items)
            {
                item.SaveChanges();
            }
            // Returns localized message text, unlike the empty string TeamViewModel returns.
            return LanguageText.GetName("Affiliations/SaveMessage");
        }
    }
}
