/*
 * Presents one stadium capacity change as a bindable item: the constructor keeps the change and
 * then calls LoadView, and the start and end dates and the two new capacities are plain fields
 * whose setters go through RaiseAndSetIfChanged so bound views hear of edits.
 */
using Norvatec.Framework.GameObjects;
using System;

namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public partial class CapacityChangeItemViewModel : ViewModel
    {
        private readonly StadiumCapacityChange stadiumCapacityChange;
        internal CapacityChangeItemViewModel(StadiumCapacityChange stadiumCapacityChange)
        {
            this.stadiumCapacityChange = stadiumCapacityChange;

            // Called only after the field is assigned, so LoadView can already reach the wrapped
            // change.
            LoadView();
        }
        private DateTime startDate;
        private DateTime endDate;
        private int newCapacity;
        private int newSeatingCapacity;
        public DateTime StartDate { get => startDate; set => RaiseAndSetIfChanged(ref startDate, value); }
        public DateTime EndDate { get => endDate; set => RaiseAndSetIfChanged(ref endDate, value); }
        public int NewCapacity { get => newCapacity; set => RaiseAndSetIfChanged(ref newCapacity, value); }
        public int NewSeatingCapacity { get => newSeatingCapacity; set => RaiseAndSetIfChanged(ref newSeatingCapacity, value); }
    }
}
