namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class SponsorViewModel
    {
        /// <summary>
        /// Copies the sponsor's type, value and end date into the editable properties.
        /// </summary>
        public void LoadView()
        {
            SelectedSponsorType = sponsor.Type;
            Value = sponsor.Value;
            EndDate = sponsor.EndDate;
        }

        /// <summary>
        /// Writes the edited type, value and end date back to the sponsor.
        /// </summary>
        public string SaveViewChanges()
        {
            sponsor.Type = SelectedSponsorType;
            sponsor.Value = Value;
            sponsor.EndDate = EndDate;
            return string.Empty;
        }
    }
}
