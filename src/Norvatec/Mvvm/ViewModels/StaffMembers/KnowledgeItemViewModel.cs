/*
 * Wraps one Knowledge object for editing by copying its nation name, nation id and value into
 * bindable properties when constructed. A nation picked through the search dialog is held as a
 * pending choice, and Value edits stay on the view model. SaveChanges writes both back to the
 * Knowledge and clears the pending nation. OpenNationCommand raises an item-click event for the
 * pending nation, or for the stored country if none was picked.
 */
using System.ComponentModel;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using Norvatec.Mvvm.ViewModels.Search;
using DordaNix;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class KnowledgeItemViewModel : ViewModel
{
    private string nationName;
    private int nationId;
    private byte value;
    /// <summary>
    /// Nation picked in the search dialog but not yet written to knowledge; null means there is no
    /// pending change.
    /// </summary>
    private Nation newNation;
    private readonly Knowledge knowledge;

    public KnowledgeItemViewModel(Knowledge knowledge) : base(false)
    {
        this.knowledge = knowledge;

        OpenNationCommand = new RelayCommand(OpenNationPage, true);
        ChangeNationCommand = new RelayCommand(ChangeNation, true);

        // Runs after the commands exist and fills the display properties from the stored
        // knowledge.
        LoadView();
    }

    #region command

    public ICommand OpenNationCommand { get; private set; }
    
    public ICommand ChangeNationCommand { get; private set; }

    #endregion /command

    internal Knowledge Knowledge => knowledge;

    public string NationName
    {
        get => nationName;
        private set => this.RaiseAndSetIfChanged(ref nationName, value);
    }
    
     public int NationId
    {
        get => nationId;
        private set => this.RaiseAndSetIfChanged(ref nationId, value);
    }

    public byte Value
    {
        get => value;
        set => this.RaiseAndSetIfChanged(ref this.value, value);
    }

    public void SaveChanges()
    {
        // Only a nation picked since the last load or save replaces Country, and clearing it
        // afterwards keeps a later save from applying it again.
        if (newNation != null)
        {
            knowledge.Country = newNation;
            newNation = null;
        }

        // Value is written back on every save, even when it is unchanged.
        knowledge.Value = Value;
    }

    private void LoadView()
    {
        if (knowledge == null)
        {
            return;
        }

        var nation = knowledge.Country;
        NationName = nation?.Name;
        NationId = knowledge.Country.Id;
        // Drops any pending nation so that the shown name and id match the stored country.
        newNation = null;
        Value = knowledge.Value;
    }

    private void ChangeNation()
    {
        var searchItemsViewModel = new SearchItemsViewModel(knowledge.GameContext, Enums.Search.SearchItemType.Nations)
            {Title = Label.Get("/MainWindow/SearchMessages/Nation/Title/@Name"), Description = Label.Get("/MainWindow/SearchMessages/Nation/Message/@Name")};

        // ChangeObject_Completed receives the dialog result, and nothing reaches knowledge until
        // SaveChanges.
        App.MainWindowItemsController.ShowSearchItemsDialog(searchItemsViewModel, ChangeObject_Completed);
    }

    private void ChangeObject_Completed(SearchItemResultViewModel item)
    {
        // A null result leaves the current nation and the pending choice untouched.
        if (item == null)
        {
            return;
        }

        // Results that are not a Nation are ignored.
        if (item.Object is Nation nation)
        {
            newNation = nation;
            NationName = nation?.Name;
            NationId = nation.Id;
        }
    }

    private void OpenNationPage()
    {
        // A pending, unsaved nation comes first, so the page opened matches the name being shown.
        var nation = newNation ?? knowledge?.Country;
        WeakEventManager<ViewModel, ItemClickedEventArgs>.RaiseEvent(this, new ItemClickedEventArgs(nation));
    }
}
