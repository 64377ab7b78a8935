/// <summary>
/// The preset manager dialog. It stays out of the build with the presets' view models
/// (PresetsViewModel, PresetManager), together with AvaloniaFmrteWindows.Presets.cs.
/// </summary>
internal partial interface IDialogService
{
    void ShowPresetManagerDialog();
}
