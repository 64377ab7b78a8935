/*
 * Lists a staff member's knowledge entries as KnowledgeItemViewModel rows. LoadView must run
 * before the commands or SelectedItem are used, because it creates Items and SelectedItems. Adding
 * and removing rows change staff.Knowledge at once. Value and nation edits on each row reach the
 * underlying Knowledge only when SaveViewChanges calls SaveChanges on every row.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class KnowledgeListViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Staff staff;
    /// <summary>
    /// Holds the multi-selection; SelectedItem is a single-item view over it.
    /// </summary>
    private ObservableCollection<KnowledgeItemViewModel> selectedItems;
    private ObservableCollection<KnowledgeItemViewModel> items;

    public KnowledgeListViewModel(Staff staff) : base(false)
    {
        this.staff = staff;

        IncreaseAttributesCommand = new RelayCommand(AddNewKnowledge, true);
        DecreaseAttributesCommand = new RelayCommand(RemoveSelectedKnowledges, true);
        // Set every row's Value to 0 or 100; nothing is stored on the Knowledge objects until a
        // save.
        SetAllToMinimumCommand = new RelayCommand(() => SetAllToValue(0), true);
        SetAllToMaximumCommand = new RelayCommand(() => SetAllToValue(100), true);
    }

    #region command

    public ICommand IncreaseAttributesCommand { get; protected set; }

    public ICommand DecreaseAttributesCommand { get; protected set; }

    public ICommand SetAllToMinimumCommand { get; protected set; }

    public ICommand SetAllToMaximumCommand { get; protected set; }

    #endregion /command

    #region properties

    public ObservableCollection<KnowledgeItemViewModel> Items
    {
        get => items;
        set => this.RaiseAndSetIfChanged(ref items, value);
    }

    public ObservableCollection<KnowledgeItemViewModel> SelectedItems
    {
        get => selectedItems;
        set => this.RaiseAndSetIfChanged(ref selectedItems, value);
    }

    public KnowledgeItemViewModel SelectedItem
    {
        // The first selected row, or null when nothing is selected.
        get => SelectedItems.FirstOrDefault();
        set
        {
            // Replaces the whole selection with this one item, or empties it on null, and raises
            // the change notification by name because this setter bypasses RaiseAndSetIfChanged.
            SelectedItems.Clear();

            if (value != null)
            {
                SelectedItems.Add(value);
            }

            RaisePropertyChanged("SelectedItem");
        }
    }

    #endregion /properties

    /// <summary>
    /// Loads the contents.
    /// </summary>
    public void LoadView()
    {
        if (staff == null)
        {
            return;
        }

        // Each Knowledge gets its own row, and the ObservableCollection constructor runs the
        // Select so that all rows are built here.
        IEnumerable<KnowledgeItemViewModel> records = staff.Knowledge.Select(x => new KnowledgeItemViewModel(x));
        Items = new ObservableCollection<KnowledgeItemViewModel>(records);
        // The selection starts empty on every load, so rows from an earlier load are no longer
        // selected.
        SelectedItems = new ObservableCollection<KnowledgeItemViewModel>();
    }

    public string SaveViewChanges()
    {
        foreach (var item in Items)
        {
            item.SaveChanges();
        }

        // Always returns an empty string after saving every row.
        return string.Empty;
    }

    /// <summary>
    /// Adds a new knowledge.
    /// </summary>
    private void AddNewKnowledge()
    {
        // Uses this staff's first knowledge as the template or, failing that, the first knowledge
        // of the first staff in the game context that has any. A row is added only when
        // AddKnowledge returns a non-null result.
        var knowledge = staff.Knowledge?.FirstOrDefault();

        if (knowledge == null)
        {
            knowledge = staff.GameContext.Staffs.FirstOrDefault(p => p.Knowledge.Count > 0)?.Knowledge.FirstOrDefault();
        }

        var newKnowledge = staff.AddKnowledge(knowledge);
        if (newKnowledge != null)
        {
            var newItemViewModel = new KnowledgeItemViewModel(newKnowledge);
            Items.Add(newItemViewModel);
        }
    }

    /// <summary>
    /// Removes the selected knowledges.
    /// </summary>
    private void RemoveSelectedKnowledges()
    {
        // Each selected Knowledge leaves staff.Knowledge right away rather than on save, and its
        // row is then dropped from Items.
        foreach (var viewModel in SelectedItems.ToList())
        {
            var knowledge = viewModel.Knowledge;

            staff.Knowledge.Remove(knowledge);
            
            Items.Remove(viewModel);
        }

        SelectedItems.Clear();
    }

    private void SetAllToValue(byte newValue)
    {
        // Does nothing before LoadView has created the list.
        if (items != null)
        {
            foreach (var vm in Items)
            {
                vm.Value = newValue;
            }
        }
    }
}
