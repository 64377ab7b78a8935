/*
 * Wraps one Tendency as an editable type and byte value, together with a list of selectable
 * tendency types for the view. LoadView copies the tendency's fields and resets change tracking,
 * and SaveViewChanges writes back only the fields that changed. A null tendency leaves the
 * defaults in place and saves nothing.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class TendencyItemViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly Tendency tendency;
    
    /// <summary>
    /// Static, so every instance shares one list, which starts with the values EnumHelper.GetValues
    /// returns for TendencyType.
    /// </summary>
    private static ObservableCollection<TendencyType> availableTypes;
    private TendencyType tendencyType;
    private byte value;

    static TendencyItemViewModel()
    {
        availableTypes = new ObservableCollection<TendencyType>(EnumHelper.GetValues<TendencyType>().ToList());
    }
        
    public TendencyItemViewModel(Tendency tendency) : base(true)
    {
        this.tendency = tendency;
            
        LoadView();
    }
        
    public ObservableCollection<TendencyType> AvailableTypes => availableTypes;

    public TendencyType Type
    {
        get => tendencyType;
        set => RaiseAndSetIfChanged(ref tendencyType, value);
    }

    public byte Value
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    public void LoadView()
    {
        if (tendency != null)
        {
            var currentTendencyType = tendency.Type;
            // A type missing from the shared list is inserted at the front so that the current
            // value can still be selected; because the list is static, every instance sees the
            // insertion afterwards.
            if (!AvailableTypes.Contains(currentTendencyType))
                AvailableTypes.Insert(0, currentTendencyType);
            
            Type = currentTendencyType;
            Value = tendency.Value;
        }

        // Runs even when the tendency is null, so the default type and value never count as edits.
        ResetChangedProperties();
    }
    
    public string SaveViewChanges()
    {
        if (tendency != null)
        {
            ExecuteIfChangedInViewModel(nameof(Type), () => tendency.Type = Type);
            ExecuteIfChangedInViewModel(nameof(Value), () => tendency.Value = Value);
        }

        ResetChangedProperties();
        return string.Empty;
    }
}
