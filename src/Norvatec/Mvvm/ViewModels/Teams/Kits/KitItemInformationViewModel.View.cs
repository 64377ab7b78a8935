namespace Norvatec.Mvvm.ViewModels.Teams.Kits
{
    partial class KitItemInformationViewModel
    {
        /// <summary>
        /// Copies the kit item's type, number, player type, colours and style into the editable
        /// properties, then shows the editor parts that the type uses. Colours are held as hex
        /// strings for the picker. With no wrapped item nothing is read.
        /// </summary>
        public void LoadView()
        {
            if (kitAndColour == null)
            {
                return;
            }

            type = kitAndColour.KitType;
            RaisePropertyChanged(nameof(Type));
            RaisePropertyChanged(nameof(IsTextStyle));
            PlayerType = kitAndColour.PlayerType;
            KitNumber = kitAndColour.KitNumber;
            ForegroundColor = kitAndColour.Foreground?.ToHexString();
            BackgroundColor = kitAndColour.Background?.ToHexString();
            OutlineColor = kitAndColour.Outline?.ToHexString();
            NumberColor = kitAndColour.NumberColor?.ToHexString();
            NumberOutlineColor = kitAndColour.NumberOutlineColor?.ToHexString();
            ItemStyle = kitAndColour.KitStyle;
            UpdateItemsVisibility();
        }
    }
}
