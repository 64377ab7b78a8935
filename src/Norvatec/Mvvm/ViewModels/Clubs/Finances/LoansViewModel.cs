/*
 * Backs an editable list of a club's loans. LoadView rebuilds Items from club.Loans, wrapping each
 * loan in a LoanItemViewModel that loads itself, and selects the first entry. SaveViewChanges asks
 * each wrapper to write back its edits. The add and remove commands change club.Loans directly and
 * then call LoadView again. Items is therefore rebuilt from the club's list rather than edited in
 * place, and the selection returns to the first loan after every change.
 */
namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    using Norvatec.Framework.GameObjects;
    using Norvatec.Framework.Managers;
    using Norvatec.Mvvm.Interfaces;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    internal class LoansViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The club may be null, so every method checks club?.Loans before use; when it is null,
        /// LoadView leaves Items empty and both commands do nothing.
        /// </summary>
        private readonly Club club;
        private ObservableCollection<LoanItemViewModel> items;
        private LoanItemViewModel selectedItem;
        public LoansViewModel(Club club) : base(false)
        {
            this.club = club;
            this.Items = new ObservableCollection<LoanItemViewModel>();
            this.AddItemCommand = new RelayCommand(this.AddItem, true);
            this.RemoveSelectedItemCommand = new RelayCommand(this.RemoveSelectedItem, true);
            // Nothing is selected until LoadView picks the first loan.
            this.SelectedItem = null;
        }
        public ICommand AddItemCommand { get; private set; }
        public ICommand RemoveSelectedItemCommand { get; private set; }
        public ObservableCollection<LoanItemViewModel> Items
        {
            get => this.items;
            set => this.RaiseAndSetIfChanged(ref this.items, value);
        }
        public LoanItemViewModel SelectedItem
        {
            get => this.selectedItem;
            set => this.RaiseAndSetIfChanged(ref this.selectedItem, value);
        }
        public virtual void LoadView()
        {
            // Cleared first so that the repeated calls made after add or remove don't duplicate
            // rows.
            this.Items.Clear();
            if (this.club?.Loans is not null)
            {
                foreach (var loan in this.club.Loans)
                {
                    var item = new LoanItemViewModel(loan);
                    item.LoadView();
                    this.Items.Add(item);
                }
            }
            // With no loans, FirstOrDefault yields null and the selection is cleared.
            this.SelectedItem = this.Items.FirstOrDefault();
        }
        public virtual string SaveViewChanges()
        {
            foreach (var item in this.Items)
            {
                item.SaveViewChanges();
            }
            // One message stands for the whole list, and the strings returned by the item saves
            // are discarded.
            return Localizer.Translate("/MainWindow/ClubFinances/SaveMessage/@Name");
        }
        private void AddItem()
        {
            var loans = this.club?.Loans;
            if (loans is null)
            {
                return;
            }
            // The club's own first loan serves as the entry to add. When the club has none, the
            // first loan of the first club in the game context that has any loan is used. If no
            // club has a loan, nothing is added.
            var clubLoan = loans.FirstOrDefault();
            if (clubLoan == null)
            {
                clubLoan = this.club.GameContext.Clubs.FirstOrDefault(p => p.Loans.Count > 0)?.Loans.FirstOrDefault();
                if (clubLoan == null)
                {
                    return;
                }
            }
            // A copy of the loan returned above is added to the list.
            loans.Add(clubLoan);
            // Rebuilds Items so the added loan shows up as a row and the selection resets to the
            // first loan.
            this.LoadView();
        }
        private void RemoveSelectedItem()
        {
            var loans = this.club?.Loans;
            if (loans is null)
            {
                return;
            }
            // Without a selection, only an informational box is shown and nothing is removed.
            if (this.SelectedItem is null)
            {
                var header = Localizer.Translate("/MainWindow/AddRemove/RemoveLoan/@Title", "Remove Loan");
                var message = Localizer.Translate("/MainWindow/AddRemove/RemoveLoan/@NoItemSelected", "You must select a loan to be removed");
                MessageBox.Show(header, message);
            }
            else
            {
                // Callback for the confirmation dialog. It removes the loan only when the user
                // confirmed, and it stores the "do not show again" choice as the inverse setting:
                // ActionValue true turns ShowConfirmDeleteWarning off for later removals.
                // Cancelling changes neither the loans nor the setting.
                void result(WarningViewResult warningResult)
                {
                    if (warningResult.DialogResult)
                    {
                        // The loan is taken from SelectedItem before LoadView runs, because
                        // LoadView moves the selection to the first remaining loan.
                        loans.Remove(this.SelectedItem.Loan);
                        this.LoadView();
                        UserSettings.Instance.ShowConfirmDeleteWarning = !warningResult.ActionValue;
                        UserSettings.Instance.Save();
                    }
                }
                if (UserSettings.Instance.ShowConfirmDeleteWarning)
                {
                    var header = Localizer.Translate("/MainWindow/AddRemove/RemoveLoan/@Title", "Remove Loan");
                    var message = Localizer.Translate("/MainWindow/AddRemove/RemoveLoan/@Message", "Are you sure that you want to remove the selected loan?");
                    var actionLabel = Localizer.Translate("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");
                    MessageBox.Show(header, message, actionLabel, IconType.Question, result);
                }
                else
                {
                    // With the warning turned off, the removal happens at once and the settings
                    // are left as they are.
                    loans.Remove(this.SelectedItem.Loan);
                    this.LoadView();
                }
            }
        }
    }
}
