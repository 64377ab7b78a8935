namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public partial class CapacityChangeItemViewModel
    {
        /// <summary>
        /// Copies the change's dates and new capacities into the editable properties.
        /// </summary>
        public void LoadView()
        {
            StartDate = stadiumCapacityChange.StartDate;
            EndDate = stadiumCapacityChange.EndDate;
            NewCapacity = stadiumCapacityChange.NewCapacity;
            NewSeatingCapacity = stadiumCapacityChange.NewSeatingCapacity;
        }

        /// <summary>
        /// Writes the edited dates and capacities back to the change.
        /// </summary>
        public string SaveViewChanges()
        {
            stadiumCapacityChange.StartDate = StartDate;
            stadiumCapacityChange.EndDate = EndDate;
            stadiumCapacityChange.NewCapacity = NewCapacity;
            stadiumCapacityChange.NewSeatingCapacity = NewSeatingCapacity;
            return string.Empty;
        }
    }
}
