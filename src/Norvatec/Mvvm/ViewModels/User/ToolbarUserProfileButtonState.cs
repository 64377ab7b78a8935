/*
 * States of the toolbar profile button: view profile, sign-in or busy.
 */
namespace Norvatec.Mvvm.ViewModels.User;

public enum ToolBarUserProfileButtonState
{
    ViewProfile, SignIn, Busy
}
