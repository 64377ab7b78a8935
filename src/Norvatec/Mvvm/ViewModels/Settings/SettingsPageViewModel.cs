/*
 * Builds the settings page by creating one child view model for each settings area when it is
 * constructed, and exposes each child through its own property. Saving the current tab is passed
 * to the base class first. After that save, the freezer and exporters containers reload their
 * views, and the base result is returned unchanged.
 */
using Norvatec.Framework;
using Norvatec.Framework.Managers;

using Norvatec.Mvvm.ViewModels.Settings.Columns;
using Norvatec.Mvvm.ViewModels.Settings.Exporters;
using Norvatec.Mvvm.ViewModels.Settings.Freezer;
using Norvatec.Mvvm.ViewModels.Settings.Ratings;

namespace Norvatec.Mvvm.ViewModels.Settings;

internal class SettingsPageViewModel : TabbedViewModel
{
    /// <summary>
    /// Backing fields for the child view models. All of them are set in the constructor, so none is
    /// null once construction finishes unless a setter is later given null.
    /// </summary>
    private GeneralSettingsViewModel general;
    private WonderkidGeneratorSettingsViewModel wonderkidGeneratorSettings;
    private FreezerSettingsContainerViewModel freezerContainer;
    private ExportersSettingsContainerViewModel exportersContainer;
    private PositionRateCalculatorSettingsViewModel positionRateCalculatorSettings;
    private RcaSettingsViewModel rcaSettings;
    private ColumnSettingsViewModel columnSettings;

    public SettingsPageViewModel(User.UserAccountViewModel userAccountViewModel)
    {
        // Only the general settings view model receives the user account view model. The other
        // children take no arguments.
        General = new GeneralSettingsViewModel(userAccountViewModel);
        ExportersContainer = new ExportersSettingsContainerViewModel();
        FreezerContainer = new FreezerSettingsContainerViewModel();
        ColumnSettings = new ColumnSettingsViewModel();
        WonderkidGeneratorSettings = new WonderkidGeneratorSettingsViewModel();
        PositionRateCalculatorSettings = new PositionRateCalculatorSettingsViewModel();
        RcaSettings = new RcaSettingsViewModel();
    }

    public GeneralSettingsViewModel General
    {
        get => general;
        set => this.RaiseAndSetIfChanged(ref general, value);
    }

    public PositionRateCalculatorSettingsViewModel PositionRateCalculatorSettings
    {
        get => positionRateCalculatorSettings;
        set => this.RaiseAndSetIfChanged(ref positionRateCalculatorSettings, value);
    }

    public RcaSettingsViewModel RcaSettings
    {
        get => rcaSettings;
        set => this.RaiseAndSetIfChanged(ref rcaSettings, value);
    }

    public WonderkidGeneratorSettingsViewModel WonderkidGeneratorSettings
    {
        get => wonderkidGeneratorSettings;
        set => this.RaiseAndSetIfChanged(ref wonderkidGeneratorSettings, value);
    }

    public FreezerSettingsContainerViewModel FreezerContainer
    {
        get => freezerContainer;
        set => this.RaiseAndSetIfChanged(ref freezerContainer, value);
    }

    public ExportersSettingsContainerViewModel ExportersContainer
    {
        get => exportersContainer;
        set => this.RaiseAndSetIfChanged(ref exportersContainer, value);
    }

    public ColumnSettingsViewModel ColumnSettings
    {
        get => columnSettings;
        set => this.RaiseAndSetIfChanged(ref columnSettings, value);
    }

    /// <summary>
    /// The base save runs first, then the two containers call LoadView, so any reload reads state
    /// from after that save. If the base save throws, neither container reloads.
    /// </summary>
    public override string SaveCurrentTab()
    {
        var res = base.SaveCurrentTab();

        FreezerContainer.LoadView();
        ExportersContainer.LoadView();

        return res;
    }
}
