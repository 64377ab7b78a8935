using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Teams.Kits
{
    partial class KitItemInformationViewModel
    {
        /// <summary>The kit this row edits, which the kit number's container copies and removes.</summary>
        internal KitAndColours KitAndColour => kitAndColour;
    }
}
