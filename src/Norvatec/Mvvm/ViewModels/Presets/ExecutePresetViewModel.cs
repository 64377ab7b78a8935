/*
 * Holds one preset as a runnable menu entry: a display name, the preset's raw name as the key, its
 * sort order and the command that runs it.
 */
using System.Windows.Input;
using Norvatec.Framework.Presets;

namespace Norvatec.Mvvm.ViewModels.Presets;

internal class ExecutePresetViewModel : ViewModel
{
    private string name;
    private int order;

    #region Constructor

    public ExecutePresetViewModel(Preset preset, ICommand executePresetCommand)
    {
        // The name is looked up in the preset's category under "Presets/" plus its name, falling
        // back to the name with spaces added.
        Name = preset.Category.As<string>("Presets/" + preset.Name).IfNoValue($"{preset?.Name?.AddSpace()}");
            // The key keeps the raw preset name, so it stays stable even when the displayed name
            // is translated.
            Key = preset.Name;
            ExecutePresetCommand = executePresetCommand;
            Order = preset.Order;
        }

    #endregion Constructor

    #region Properties

    public string Name
    {
        get => name;
        private set => RaiseAndSetIfChanged(ref name, value);
    }

    public string Key { get; private set; }

    public int Order
    {
        get => order;
        private set => RaiseAndSetIfChanged(ref order, value);
    }

    public ICommand ExecutePresetCommand { get; protected set; }

    #endregion Properties
}
