/*
 * Edits a club's list of sponsors and other incomes, with one row view model wrapping each entry.
 * LoadView rebuilds the rows from the club's collection. The add and remove commands change that
 * collection and keep the rows in step without reloading them. Removal can ask for confirmation
 * first, depending on a saved setting, and the user's "don't show again" choice is written back to
 * that setting.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Interfaces;
using AsyncAwaitBestPractices.MVVM;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances;

internal class SponsorsAndOtherIncomesViewModel : ViewModel, IGenericView, ISavableView
{
    /// <summary>
    /// May be null. Each method that uses it then does nothing for the club's list.
    /// </summary>
    private readonly Club club;

    private ObservableCollection<SponsorsAndOtherIncomesItemViewModel> items;

    private SponsorsAndOtherIncomesItemViewModel selectedItem;

    public SponsorsAndOtherIncomesViewModel(Club club)
        : base(trackChangedProperties: false)
    {
        this.club = club;
        Items = new ObservableCollection<SponsorsAndOtherIncomesItemViewModel>();
        AddItemCommand = new RelayCommand(AddItem, true);
        RemoveSelectedItemCommand = new RelayCommand(RemoveSelectedItem, true);
        SelectedItem = null;
    }

    public ICommand AddItemCommand { get; private set; }
    public ICommand RemoveSelectedItemCommand { get; private set; }

    public ObservableCollection<SponsorsAndOtherIncomesItemViewModel> Items
    {
        get => items;
        set => RaiseAndSetIfChanged(ref items, value);
    }

    public SponsorsAndOtherIncomesItemViewModel SelectedItem
    {
        get => selectedItem;
        set => RaiseAndSetIfChanged(ref selectedItem, value);
    }

    public virtual void LoadView()
    {
        // Rows are rebuilt from the club's collection here; add and remove change that collection
        // and update the rows in place. The selection goes back to the first row, or null when there
        // are none.
        Items.Clear();
        var otherIncomes = club?.SponsorsAndOtherIncomes;
        if (otherIncomes != null)
        {
            foreach (var otherIncome in otherIncomes)
            {
                var sponsorsAndOtherIncomesItemViewModel = new SponsorsAndOtherIncomesItemViewModel(otherIncome);
                sponsorsAndOtherIncomesItemViewModel.LoadView();
                Items.Add(sponsorsAndOtherIncomesItemViewModel);
            }
        }

        // When the list is empty, this sets the selection to null.
        SelectedItem = Items.FirstOrDefault();
    }

    /// <summary>
    /// Each row writes its edits back to its entry, and then the translated save message is
    /// returned for the caller to show.
    /// </summary>
    public virtual string SaveViewChanges()
    {
        foreach (var item in Items)
        {
            item.SaveViewChanges();
        }

        return "/MainWindow/ClubFinances/SaveMessage/@Name".Translate();
    }

    /// <summary>
    /// A new entry is always made from an existing one, never built from scratch.
    /// </summary>
    private void AddItem()
    {
        var otherIncomes = club?.SponsorsAndOtherIncomes;
        if (otherIncomes == null)
        {
            return;
        }

        // The template is the club's own first entry. If the club has none, it is the first entry
        // of any club in the game context that has one; if no club has an entry, nothing is added.
        var otherIncome = otherIncomes.FirstOrDefault();
        if (otherIncome == null)
        {
            otherIncome = club.GameContext.Clubs.FirstOrDefault(p => p.SponsorsAndOtherIncomes.Count > 0)
                ?.SponsorsAndOtherIncomes.FirstOrDefault();
        }

        if (otherIncome != null)
        {
            // The template is passed to AddCopy on the club's collection. Rows are then added for
            // whatever entries that collection now holds without a row.
            otherIncomes.AddCopy(otherIncome);
            // Only entries without a row get a new one, so existing rows keep their unsaved edits.
            foreach (var newIncome in otherIncomes.Where(i => Items.All(r => r.OtherIncome != i)).ToList())
            {
                var newItem = new SponsorsAndOtherIncomesItemViewModel(newIncome);
                newItem.LoadView();
                Items.Add(newItem);
            }
        }
    }

    /// <summary>
    /// Removes both the model entry and its row, and then moves the selection to the first
    /// remaining row or to null.
    /// </summary>
    private void RemoveSelectedItem()
    {
        // With no selection, the user gets a warning and nothing is removed.
        if (SelectedItem == null)
        {
            "/MainWindow/AddRemove/RemoveSponsor/@Title".GetTranslationWithFallback("Remove Sponsor")
                .ShowWarning(
                    "/MainWindow/AddRemove/RemoveSponsor/@NoItemSelected".GetTranslationWithFallback(
                        "You must select a sponsor to be removed"));
            return;
        }

        var otherIncomes = club?.SponsorsAndOtherIncomes;
        if (otherIncomes == null)
        {
            return;
        }

        // When confirmation is on, the method returns at once and removal happens later in the
        // callback, and only if the user confirms.
        if (IoC.Config.ShowConfirmDeleteWarning)
        {
            // Show warning message
            "/MainWindow/AddRemove/RemoveSponsor/@Title".GetTranslationWithFallback("Remove Sponsor")
                .ShowWarning(
                    "/MainWindow/AddRemove/RemoveSponsor/@Message".GetTranslationWithFallback(
                        "Are you sure that you want to remove the selected sponsor?"),
                    "/MainWindow/AddRemove/DontShowAgain/@Name".GetTranslationWithFallback(
                        "Please do not show me this again"),
                    WarningButtons.ConfirmCancel,
                    warningResult =>
                    {
                        if (!warningResult.Confirmed)
                            return;
                        // SelectedItem is read when the callback runs, not when the command was
                        // invoked.
                        otherIncomes.Remove(SelectedItem.OtherIncome);
                        // The "don't show again" choice is saved only on confirmation; cancelling
                        // leaves the setting unchanged.
                        IoC.Config.ShowConfirmDeleteWarning = !warningResult.DontShowAgain;
                        IoC.Config.Save();
                        Items.Remove(SelectedItem);
                        SelectedItem = Items.FirstOrDefault();
                    });
            return;
        }

        // Remove clicked item
        otherIncomes.Remove(SelectedItem.OtherIncome);
        // The entry leaves the club's collection first, then its row leaves the list, as in the
        // confirmed path.
        Items.Remove(SelectedItem);
        SelectedItem = Items.FirstOrDefault();
    }
}
