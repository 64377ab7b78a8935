namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// The main window's view model as the popups see it: IsPopupOpen is set while a popup is
    /// shown over the main window. MainWindowViewModel implements it.
    /// </summary>
    internal interface IPopupHost
    {
        bool IsPopupOpen { get; set; }
    }
}
