/*
 * Page view model that wraps one PlayerGroup in a ShortlistViewModel and forwards loading and
 * saving of the view to it, so the page holds no other state.
 */
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Shortlists
{
    internal class ShortlistsPageViewModel : 
        ViewModel,
        IGenericView,
        ISavableView {

        private ShortlistViewModel shortlist;

        public ShortlistsPageViewModel(PlayerGroup shortlist) {
            this.Shortlist = new ShortlistViewModel(shortlist);
        }

        public ShortlistViewModel Shortlist {
            get => this.shortlist;
            set => RaiseAndSetIfChanged(ref this.shortlist, value);
        }

        public void LoadView() {
            this.Shortlist.LoadView();
        }

        public string SaveViewChanges() {
            return this.Shortlist.SaveViewChanges();
        }
    }
}
