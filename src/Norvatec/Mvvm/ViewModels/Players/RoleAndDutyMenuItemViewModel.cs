/*
 * Adds to the menu item view model a numeric Rate that raises a change notification when set,
 * passing mustBeVisible straight to the base.
 */
using Norvatec.Mvvm.ViewModels.Menus;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal class RoleAndDutyMenuItemViewModel : MenuItemViewModel
    {
        private double rate;

        public RoleAndDutyMenuItemViewModel(bool mustBeVisible) : base(mustBeVisible)
        {
        }

        public double Rate
        {
            get => rate;
            set => this.RaiseAndSetIfChanged(ref rate, value);
        }
    }
}
