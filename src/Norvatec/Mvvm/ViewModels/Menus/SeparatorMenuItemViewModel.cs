/*
 * A menu entry that is always visible, with a dash as its header.
 */
namespace Norvatec.Mvvm.ViewModels.Menus
{
    public class SeparatorMenuItemViewModel : MenuItemViewModel
    {
        public SeparatorMenuItemViewModel() : base(true) => 
            Header = "-";
    }
}
