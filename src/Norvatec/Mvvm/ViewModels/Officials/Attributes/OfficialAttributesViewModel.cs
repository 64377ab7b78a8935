/*
 * Edits the attributes of one Official through bindable properties. LoadView copies the official's
 * values into the view model. The user then changes them through the properties, the two step
 * commands or SetAllAttributesToValue. SaveViewChanges passes each editable property to
 * ExecuteIfChangedInViewModel with a lambda that writes it back to the official. Until LoadView
 * runs, every backing field holds its type's default, so it should be called before the view is
 * shown. Bulk changes go through SetValues, which writes the fields by reference and then raises
 * one notification covering all properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Officials.Attributes;

internal class OfficialAttributesViewModel : ViewModel, IGenericView, ISavableView
{
    /// <summary>
    /// The official whose values LoadView reads and SaveViewChanges writes back. It is fixed at
    /// construction and shared with the caller.
    /// </summary>
    private readonly Official currentOfficial;
    private bool isEliteListOfficial;
    private bool isContinentalOfficial;
    private short reputation;
    private sbyte europeanCategory;
    private sbyte allowingFlow;
    private sbyte discipline;
    private sbyte importantMatches;
    private sbyte pressure;
    private sbyte refereeing;
    private sbyte runningLine;
    private sbyte timeKeeping;

    public OfficialAttributesViewModel(Official official) : base(true)
    {
        this.currentOfficial = official;
        // Both commands are created enabled and call SetValues with a step of plus or minus one.
        this.IncreaseAttributesCommand = new RelayCommand(this.IncreaseAttributes, true);
        this.DecreaseAttributesCommand = new RelayCommand(this.DecreaseAttributes, true);
        // The enum values are cast and ordered by their underlying numeric value. OrderBy is
        // deferred, so the sort runs each time the bound control enumerates the sequence.
        var officialsTypes = Enum.GetValues(typeof(EuropeanCategoryType)).Cast<EuropeanCategoryType>();
        this.AvailableEuropeanCategoriesTypes = officialsTypes.OrderBy(p => p);
    }

    #region Commands

    public System.Windows.Input.ICommand IncreaseAttributesCommand { get; private set; }

    public System.Windows.Input.ICommand DecreaseAttributesCommand { get; private set; }

    #endregion Commands

    #region Properties

    public IEnumerable<EuropeanCategoryType> AvailableEuropeanCategoriesTypes
    {
        get => this.availableEuropeanCategoriesTypes;
        set => this.RaiseAndSetIfChanged(ref this.availableEuropeanCategoriesTypes, value);
    }

    /// <summary>
    /// Holds the category that LoadView reads from the official and that SaveViewChanges writes
    /// back to it.
    /// </summary>
    public EuropeanCategoryType SelectedEuropeanCategoryType
    {
        get => this.selectedEuropeanCategoryType;
        set => this.RaiseAndSetIfChanged(ref this.selectedEuropeanCategoryType, value);
    }

    public short Reputation
    {
        get => this.reputation;
        set => this.RaiseAndSetIfChanged(ref this.reputation, value);
    }

    public bool IsEliteListOfficial
    {
        get => this.isEliteListOfficial;
        set => this.RaiseAndSetIfChanged(ref this.isEliteListOfficial, value);
    }

    public bool IsContinentalOfficial
    {
        get => this.isContinentalOfficial;
        set => this.RaiseAndSetIfChanged(ref this.isContinentalOfficial, value);
    }

    public sbyte EuropeanCategory
    {
        get => this.europeanCategory;
        set => this.RaiseAndSetIfChanged(ref this.europeanCategory, value);
    }

    public sbyte AllowingFlow
    {
        get => this.allowingFlow;
        set => this.RaiseAndSetIfChanged(ref this.allowingFlow, value);
    }

    public sbyte Discipline
    {
        get => this.discipline;
        set => this.RaiseAndSetIfChanged(ref this.discipline, value);
    }

    public sbyte ImportantMatches
    {
        get => this.importantMatches;
        set => this.RaiseAndSetIfChanged(ref this.importantMatches, value);
    }

    public sbyte Pressure
    {
        get => this.pressure;
        set => this.RaiseAndSetIfChanged(ref this.pressure, value);
    }

    public sbyte Refereeing
    {
        get => this.refereeing;
        set => this.RaiseAndSetIfChanged(ref this.refereeing, value);
    }

    public sbyte RunningLine
    {
        get => this.runningLine;
        set => this.RaiseAndSetIfChanged(ref this.runningLine, value);
    }

    public sbyte TimeKeeping
    {
        get => this.timeKeeping;
        set => this.RaiseAndSetIfChanged(ref this.timeKeeping, value);
    }

    #endregion Properties

    /// <summary>
    /// Passes the flag as false, so the helper gets a value to set rather than a step. This differs
    /// from the two commands, which pass true.
    /// </summary>
    public void SetAllAttributesToValue(sbyte newValue, short reputationValue) => this.SetValues(newValue, reputationValue, false);

    private IEnumerable<EuropeanCategoryType> availableEuropeanCategoriesTypes;
    private EuropeanCategoryType selectedEuropeanCategoryType;

    /// <summary>
    /// Steps reputation and every sbyte attribute up by one in a single call.
    /// </summary>
    private void IncreaseAttributes() => this.SetValues(1, 1, true);

    private void DecreaseAttributes() => this.SetValues(-1, -1, true);

    /// <summary>
    /// Writes through ref to the backing fields, so the property setters and RaiseAndSetIfChanged
    /// are bypassed for each attribute. The booleans and the European category are not touched
    /// here.
    /// </summary>
    private void SetValues(sbyte newValue, short reputationValue, bool incrementValue)
    {
        // Reputation is a short and gets its own value and the numbers 10000 and 1. The seven
        // sbyte attributes below all share newValue and the numbers 20 and 1.
        AttributeValueHelper.SetValueIfChanged(ref this.reputation, reputationValue, incrementValue, 10000, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.allowingFlow, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.discipline, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.importantMatches, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.pressure, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.refereeing, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.runningLine, newValue, incrementValue, 20, 1);
        AttributeValueHelper.SetValueIfChanged(ref this.timeKeeping, newValue, incrementValue, 20, 1);
        // Because the setters were bypassed, no per-property notifications fired. A null name
        // signals that all properties changed, so bindings re-read every value at once.
        this.RaisePropertyChanged(null);
    }

    #region IGenericView

    /// <summary>
    /// Assigns through the public setters so each value raises its own notification. For example, a
    /// Reputation of 500 on the official shows as 500 here.
    /// </summary>
    public void LoadView()
    {
        this.Reputation = this.currentOfficial.Reputation;
        this.IsEliteListOfficial = this.currentOfficial.IsEliteListOfficial;
        this.IsContinentalOfficial = this.currentOfficial.IsContinentalOfficial;
        this.SelectedEuropeanCategoryType = this.currentOfficial.EuropeanCategory;
        this.AllowingFlow = this.currentOfficial.AllowingFlow;
        this.Discipline = this.currentOfficial.Discipline;
        this.ImportantMatches = this.currentOfficial.ImportantMatches;
        this.Pressure = this.currentOfficial.Pressure;
        this.Refereeing = this.currentOfficial.Refereeing;
        this.RunningLine = this.currentOfficial.RunningLine;
        this.TimeKeeping = this.currentOfficial.TimeKeeping;
        // Runs after all the assignments, so the values just loaded are the starting point for
        // change tracking.
        this.ResetChangedProperties();
    }

    /// <summary>
    /// Each line gives a property name and a lambda that copies that property onto the official.
    /// The tracking state is reset afterwards, so a second save with no new edits goes through the
    /// same checks from a fresh baseline.
    /// </summary>
    public string SaveViewChanges()
    {
        this.ExecuteIfChangedInViewModel(nameof(this.IsEliteListOfficial), () => this.currentOfficial.IsEliteListOfficial = this.IsEliteListOfficial);
        this.ExecuteIfChangedInViewModel(nameof(this.IsContinentalOfficial), () => this.currentOfficial.IsContinentalOfficial = this.IsContinentalOfficial);
        this.ExecuteIfChangedInViewModel(nameof(this.SelectedEuropeanCategoryType), () => this.currentOfficial.EuropeanCategory = this.SelectedEuropeanCategoryType);
        this.ExecuteIfChangedInViewModel(nameof(this.Reputation), () => this.currentOfficial.Reputation = this.Reputation);
        this.ExecuteIfChangedInViewModel(nameof(this.AllowingFlow), () => this.currentOfficial.AllowingFlow = this.AllowingFlow);
        this.ExecuteIfChangedInViewModel(nameof(this.Discipline), () => this.currentOfficial.Discipline = this.Discipline);
        this.ExecuteIfChangedInViewModel(nameof(this.ImportantMatches), () => this.currentOfficial.ImportantMatches = this.ImportantMatches);
        this.ExecuteIfChangedInViewModel(nameof(this.Pressure), () => this.currentOfficial.Pressure = this.Pressure);
        this.ExecuteIfChangedInViewModel(nameof(this.Refereeing), () => this.currentOfficial.Refereeing = this.Refereeing);
        this.ExecuteIfChangedInViewModel(nameof(this.RunningLine), () => this.currentOfficial.RunningLine = this.RunningLine);
        this.ExecuteIfChangedInViewModel(nameof(this.TimeKeeping), () => this.currentOfficial.TimeKeeping = this.TimeKeeping);
        this.ResetChangedProperties();
        // Always returns an empty string, since nothing in this method produces a message.
        return string.Empty;
    }

    #endregion IGenericView
}
