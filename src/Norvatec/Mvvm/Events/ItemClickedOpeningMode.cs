/*
 * Whether a clicked item opens in a new tab or window.
 */
namespace Norvatec.Mvvm.Events;

public enum ItemClickedOpeningMode
{
    NewTab,
    NewWindow
}
