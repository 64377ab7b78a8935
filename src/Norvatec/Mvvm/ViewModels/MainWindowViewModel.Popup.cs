namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// The popups set IsPopupOpen through this interface.
    /// </summary>
    partial class MainWindowViewModel : IPopupHost
    {
    }
}
