/*
 * Edits a VarSettings object. Passing true to the base turns on change tracking. LoadView copies
 * the stored fields into the properties and then clears the tracked changes. SaveViewChanges
 * writes back only the properties changed since then and clears the tracking again.
 * ShowVarSettings depends on VarType and EnableCustomVarSettings, so both setters raise change
 * notifications for it.
 */
using Norvatec.Framework.Constants;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Competitions;

internal class VarSettingsViewModel : ViewModel, IGenericView, ISavableView
{
    private readonly VarSettings varSettings;

    public VarSettingsViewModel(VarSettings varSettings) : base(true)
    {
        this.varSettings = varSettings;

        // Clearing sets FromDate to the shared unset-date constant rather than DateTime.MinValue.
        ClearFromDateCommand = new RelayCommand(() => FromDate = GameDataConstants.DefaultUnsetDate, true);

        // Lists every value of the enum, including NoVar.
        AvailableVarTypes = Enum.GetValues<VarType>();
    }

    #region Properties

    public ICommand ClearFromDateCommand { get; private set; }

    private DateTime fromDate;
    public DateTime FromDate
    {
        get => fromDate;
        set => RaiseAndSetIfChanged(ref fromDate, value);
    }

    private IEnumerable<VarType> availableVarTypes;
    public IEnumerable<VarType> AvailableVarTypes
    {
        get => availableVarTypes;
        set => RaiseAndSetIfChanged(ref availableVarTypes, value);
    }

    private VarType varType;
    public VarType VarType
    {
        get => varType;
        set
        {
            RaiseAndSetIfChanged(ref varType, value);
            // ShowVarSettings is computed from this value, so bound views must be told to read it
            // again.
            RaisePropertyChanged(nameof(ShowVarSettings));
        }
    }

    private bool enableCustomVarSettings;
    public bool EnableCustomVarSettings
    {
        get => enableCustomVarSettings;
        set
        {
            RaiseAndSetIfChanged(ref enableCustomVarSettings, value);
            RaisePropertyChanged(nameof(ShowVarSettings));
        }
    }

    private bool tvMatchesOnly;
    public bool TVMatchesOnly
    {
        get => tvMatchesOnly;
        set => RaiseAndSetIfChanged(ref tvMatchesOnly, value);
    }

    /// <summary>
    /// True only when custom settings are on and a VAR type other than NoVar is chosen.
    /// </summary>
    public bool ShowVarSettings => EnableCustomVarSettings &&
                                   VarType != VarType.NoVar;

    #endregion 

    public void LoadView()
    {
        // The type is stored as a byte and cast to the enum. It is cast back when saving.
        VarType = (VarType)varSettings.Type;
        FromDate = varSettings.FromDate;
        TVMatchesOnly = varSettings.TVMatchesOnly;
        EnableCustomVarSettings = varSettings.EnableVarDatabaseSettings;

        // Clears the changes that loading just recorded, so only edits made afterwards are saved.
        ResetChangedProperties();
    }

    public string SaveViewChanges()
    {
        ExecuteIfChangedInViewModel(nameof(VarType), () => varSettings.Type = (byte)VarType);
        ExecuteIfChangedInViewModel(nameof(FromDate), () => varSettings.FromDate = FromDate);

        ExecuteIfChangedInViewModel(nameof(TVMatchesOnly),
            () => varSettings.TVMatchesOnly = TVMatchesOnly);

        ExecuteIfChangedInViewModel(nameof(EnableCustomVarSettings),
            () => varSettings.EnableVarDatabaseSettings = EnableCustomVarSettings);

        // Clears the tracking so that a second save without new edits writes nothing.
        ResetChangedProperties();

        // Always returns an empty string.
        return string.Empty;

    }
}
