/*
 * Edits one kit entry of a club by wrapping a KitAndColours object and exposing its colours as hex
 * strings, its style number, its type and several display flags as bindable properties. Commands
 * step the style number and open a colour picker through the dialog service, and each picked
 * colour is written back into the matching property. Nothing reaches the wrapped object until
 * SaveViewChanges runs. At that point the strings are converted with Color2.FromHexString and
 * assigned in place on the same instance passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Teams.Kits
{
    partial class KitItemInformationViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The kit entry being edited. It is held by reference, so SaveViewChanges changes the
        /// caller's object. When it is null, saving does nothing.
        /// </summary>
        private readonly KitAndColours kitAndColour;
        private string foregroundColor;
        private string backgroundColor;
        private string outlineColor;
        private string numberColor;
        private string numberOutlineColor;
        /// <summary>
        /// Style number. ChangeStyle keeps it between 1 and the type's maximum while stepping, and
        /// SaveViewChanges narrows it to a byte.
        /// </summary>
        private int itemStyle;
        private bool hasOutline;
        private bool hasNumber;
        private bool isStylable;
        private bool showBackKit;
        private bool showFrontKit;
        private IEnumerable<KitTypes> availableTypes;
        private KitTypes type;
        private KitNumber kitNumber;
        private KitPlayerType playerType;

        /// <summary>
        /// Upper bounds for a next-style step. Socks and Shorts have their own limits, and every
        /// other type uses the shirt limit. All three fit in a byte, so values reached by stepping
        /// survive the byte cast in SaveViewChanges.
        /// </summary>
        private const int MaxShirtStyle = 57;
        private const int MaxSocksStyle = 15;
        private const int MaxShortsStyle = 9;

        public KitItemInformationViewModel(KitAndColours kitAndColour)
        {
            this.kitAndColour = kitAndColour;

            // Next and previous share ChangeStyle, and the flag picks the direction. ChangeColor
            // receives the command parameter, which it treats as the name of one of the five
            // colour properties.
            NextStyleCommand = new RelayCommand(() => ChangeStyle(false), true);
            ChangeColorCommand = new RelayCommand(parameter => ChangeColor(parameter as string), true);
            PreviousStyleCommand = new RelayCommand(() => ChangeStyle(true), true);

            // Lists every KitTypes value, sorted by the enum's underlying value rather than by
            // declaration order.
            AvailableTypes = Enum.GetValues(typeof(KitTypes)).Cast<KitTypes>().OrderBy(p => p);

            LoadView();
        }

        public ICommand ChangeColorCommand { get; private set; }
        public ICommand PreviousStyleCommand { get; private set; }
        public ICommand NextStyleCommand { get; private set; }

        public IEnumerable<KitTypes> AvailableTypes
        {
            get => availableTypes;

            set => RaiseAndSetIfChanged(ref availableTypes, value);
        }

        public virtual KitTypes Type => type;

        public KitNumber KitNumber
        {
            get => kitNumber;

            set => RaiseAndSetIfChanged(ref kitNumber, value);
        }

        public KitPlayerType PlayerType
        {
            get => playerType;

            set => RaiseAndSetIfChanged(ref playerType, value);
        }

        public string ForegroundColor
        {
            get => foregroundColor;

            set => RaiseAndSetIfChanged(ref foregroundColor, value);
        }

        public string BackgroundColor
        {
            get => backgroundColor;

            set => RaiseAndSetIfChanged(ref backgroundColor, value);
        }

        public string OutlineColor
        {
            get => outlineColor;

            set => RaiseAndSetIfChanged(ref outlineColor, value);
        }

        public string NumberColor
        {
            get => numberColor;

            set => RaiseAndSetIfChanged(ref numberColor, value);
        }

        public string NumberOutlineColor
        {
            get => numberOutlineColor;

            set => RaiseAndSetIfChanged(ref numberOutlineColor, value);
        }

        public int ItemStyle
        {
            get => itemStyle;

            set => RaiseAndSetIfChanged(ref itemStyle, value);
        }

        public bool HasOutline
        {
            get => hasOutline;

            set => RaiseAndSetIfChanged(ref hasOutline, value);
        }

        public bool HasNumber
        {
            get => hasNumber;

            set => RaiseAndSetIfChanged(ref hasNumber, value);
        }

        public bool ShowFrontKit
        {
            get => showFrontKit;

            set => RaiseAndSetIfChanged(ref showFrontKit, value);
        }

        public bool ShowBackKit
        {
            get => showBackKit;

            set => RaiseAndSetIfChanged(ref showBackKit, value);
        }

        /// <summary>
        /// Computed from Type on each read, with no backing field of its own.
        /// </summary>
        public bool IsTextStyle => Type == KitTypes.Text;

        public bool IsStylable
        {
            get => isStylable;

            set => RaiseAndSetIfChanged(ref isStylable, value);
        }

        /// <summary>
        /// Copies each edited value back onto the wrapped KitAndColours. Colour strings go through
        /// Color2.FromHexString, and ItemStyle is cast to byte, so a value above 255 would wrap
        /// (300 becomes 44). Returns an empty string whether or not there was an object to update.
        /// </summary>
        public string SaveViewChanges()
        {
            if (kitAndColour != null)
            {
                kitAndColour.KitType = Type;
                kitAndColour.Outline = Color2.FromHexString(OutlineColor);
                kitAndColour.Foreground = Color2.FromHexString(ForegroundColor);
                kitAndColour.NumberColor = Color2.FromHexString(NumberColor);
                kitAndColour.NumberOutlineColor = Color2.FromHexString(NumberOutlineColor);
                kitAndColour.KitStyle = (byte)ItemStyle;
                kitAndColour.Background = Color2.FromHexString(BackgroundColor);
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps a property name to that property's current value and a setter, compared
        /// case-insensitively with the invariant culture; for example, "numbercolor" selects
        /// NumberColor. Null or blank input, and names matching none of the five, show no picker.
        /// </summary>
        private void ChangeColor(string colorToChange)
        {
            if (string.IsNullOrWhiteSpace(colorToChange))
                return;
            
            var newColorLabel = string.Empty;
            Action<string> actionToUpdate = null;

            if (colorToChange.Equals("ForegroundColor", StringComparison.InvariantCultureIgnoreCase))
            {
                newColorLabel = ForegroundColor;
                actionToUpdate = newColor => ForegroundColor = newColor;
            }
            else if (colorToChange.Equals("BackgroundColor", StringComparison.InvariantCultureIgnoreCase))
            {
                newColorLabel = BackgroundColor;
                actionToUpdate = newColor => BackgroundColor = newColor;
            }
            else if (colorToChange.Equals("OutlineColor", StringComparison.InvariantCultureIgnoreCase))
            {
                newColorLabel = OutlineColor;
                actionToUpdate = newColor => OutlineColor = newColor;
            }
            else if (colorToChange.Equals("NumberColor", StringComparison.InvariantCultureIgnoreCase))
            {
                newColorLabel = NumberColor;
                actionToUpdate = newColor => NumberColor = newColor;
            }
            else if (colorToChange.Equals("NumberOutlineColor", StringComparison.InvariantCultureIgnoreCase))
            {
                newColorLabel = NumberOutlineColor;
                actionToUpdate = newColor => NumberOutlineColor = newColor;
            }

            if (actionToUpdate != null)
                CacheHolder.DialogService.ShowColorPicker(newColorLabel, newColor => actionToUpdate(newColor));
        }

        /// <summary>
        /// Sets which preview sides and which number, outline and style controls apply to the
        /// current Type. Any KitTypes value not listed in the switch leaves every flag as it was.
        /// </summary>
        private void UpdateItemsVisibility()
        {
            switch (Type)
            {
                case KitTypes.Shirt:
                    ShowFrontKit = true;
                    ShowBackKit = false;
                    HasNumber = false;
                    HasOutline = true;
                    IsStylable = true;
                    break;
                case KitTypes.NumberFront:
                    ShowFrontKit = true;
                    ShowBackKit = false;
                    HasNumber = true;
                    HasOutline = true;
                    IsStylable = true;
                    break;
                case KitTypes.Shorts:
                    ShowFrontKit = false;
                    ShowBackKit = false;
                    HasNumber = false;
                    HasOutline = true;
                    IsStylable = true;
                    break;
                case KitTypes.NumberBack:
                case KitTypes.NameBack:
                    ShowBackKit = true;
                    HasNumber = true;
                    HasOutline = true;
                    IsStylable = true;
                    break;
                case KitTypes.Socks:
                    HasNumber = false;
                    ShowFrontKit = true;
                    ShowBackKit = false;
                    HasOutline = false;
                    IsStylable = false;
                    break;
                case KitTypes.Text:
                    ShowFrontKit = true;
                    ShowBackKit = false;
                    HasNumber = false;
                    HasOutline = true;
                    IsStylable = false;
                    break;
            }
        }

        /// <summary>
        /// Steps ItemStyle by one. Previous stops at 1 for every type, while next stops at the
        /// type's maximum: Shorts at 9 stays 9, but a shirt at 9 goes to 10. A previous step only
        /// subtracts one, so it does not clamp a value that is already above the maximum.
        /// </summary>
        private void ChangeStyle(bool goToPreviousStyle)
        {
            var maxStyle = MaxShirtStyle;
            if (goToPreviousStyle)
            {
                ItemStyle = Math.Max(ItemStyle - 1, 1);
                return;
            }

            if (Type == KitTypes.Socks)
                maxStyle = MaxSocksStyle;
            else if (Type == KitTypes.Shorts)
                maxStyle = MaxShortsStyle;

            ItemStyle = Math.Min(ItemStyle + 1, maxStyle);
        }
    }
}
