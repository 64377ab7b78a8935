using System.Collections.ObjectModel;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions
{
    public partial class PropertyPresetActionViewModel
    {
        private ObservableCollection<string> availableProperties;
    }
}
