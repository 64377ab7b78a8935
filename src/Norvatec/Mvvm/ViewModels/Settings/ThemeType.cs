/*
 * Selects a light or dark theme. By implicit numbering, Light is 0 and Dark is 1.
 */
namespace Norvatec.Mvvm.ViewModels.Settings;

public enum ThemeType
{
    Light,
    Dark
}
