using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Menus
{
    public partial class MenuItemViewModel
    {
        /// <summary>
        /// What the item runs when clicked; null for an item that only opens its children.
        /// </summary>
        private ICommand command;
    }
}
