/*
 * Holds a non-generic item list together with an arbitrary command parameter object.
 */
using System.Collections;

namespace Norvatec.Mvvm.ViewModels.Menus
{
    internal class ContextMenuCommandParameter
    {
        public IList Items { get; set; }
        public object CommandParameter { get; set; }
    }
}
