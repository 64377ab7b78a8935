/*
 * Turns a club's player clauses into editable view models and writes edits back. LoadView builds a
 * fresh collection with one view model per clause of the five handled types, skips any other
 * clause type, and then selects the first item. SaveViewChanges asks each of those view models to
 * save its changes, so it acts only on what the last LoadView built.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.PlayerClauses;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class PlayersClausesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Club club;
        private PlayerClauseViewModel selectedItem;

        public PlayersClausesViewModel(Club club)
        {
            this.club = club;
            // Nothing is selected until LoadView fills Clauses.
            SelectedItem = null;
        }

        public ObservableCollection<PlayerClauseViewModel> Clauses
        {
            get => clauses;
            set => this.RaiseAndSetIfChanged(ref clauses, value);
        }

        public PlayerClauseViewModel SelectedItem
        {
            get => selectedItem;
            set => this.RaiseAndSetIfChanged(ref selectedItem, value);
        }

        public void LoadView()
        {
            // The list is filled before it is assigned, so the view gets one notification for the
            // whole list rather than one per added clause.
            var items = new ObservableCollection<PlayerClauseViewModel>();
            foreach (var item in club.PlayersClauses)
            {
                // A clause of a type not listed here gets no view model, so it is neither shown
                // nor saved.
                switch (item)
                {
                    case SellOnClause sellOnClause:
                        items.Add(new SellOnClauseViewModel(sellOnClause));
                        break;
                    case AppearanceMoneyClause appearanceMoneyClause:
                        items.Add(new AppearanceMoneyClauseViewModel(appearanceMoneyClause));
                        break;
                    case PlayerBuyBackClause playerBuyBackClause:
                        items.Add(new BuyBackClauseViewModel(playerBuyBackClause));
                        break;
                    case CompetitionBonusClause competitionBonusClause:
                        items.Add(new CompetitionBonusClauseViewModel(competitionBonusClause));
                        break;
                    case ArrangeFriendlyClause arrangeFriendlyClause:
                        items.Add(new ArrangeFriendlyClauseViewModel(arrangeFriendlyClause));
                        break;
                }
            }

            Clauses = items;
            // Null when the club has no clauses of the handled types.
            SelectedItem = Clauses.FirstOrDefault();
        }

        public string SaveViewChanges()
        {
            foreach (var item in Clauses)
            {
                item.SaveChanges();
            }

            // Returned after every clause has been written back; nothing here can make it
            // non-empty.
            return string.Empty;
        }
    }
}
