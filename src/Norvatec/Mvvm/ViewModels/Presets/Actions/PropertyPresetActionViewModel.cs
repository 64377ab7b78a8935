/*
 * A view model for a preset action that sets a property, chosen by path, on a target. Assigning
 * SelectedTargetType refills AvailableProperties with that target kind's property paths. Value
 * holds either a number from a saved action or the text typed into the view. Text starting with
 * '+' or '-' counts as an adjustment: it shows the bounds fields and makes ToPresetAction save
 * Adjust instead of Replace.
 */
using System.Collections.ObjectModel;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Enums;

namespace Norvatec.Mvvm.ViewModels.Presets.Actions
{
    public partial class PropertyPresetActionViewModel : PresetActionViewModel
    {
        /// <summary>
        /// Used when a saved action has no Value, so the edit box never starts out empty.
        /// </summary>
        private const int DefaultPresetActionValue = 1;

        private string targetProperty;

        private object value;

        private PresetValueSetType valueSetType;

        private object maximumValue;

        private object minimumValue;

        /// <summary>
        /// AvailableProperties stays null here until SelectedTargetType is assigned, for example
        /// through an object initializer.
        /// </summary>
        public PropertyPresetActionViewModel() { }

        public PropertyPresetActionViewModel(PropertyPresetAction action) : base(action)
        {
            // Starts with an empty list so it is not null. A later assignment of
            // SelectedTargetType replaces it with that target's paths.
            AvailableProperties = new ObservableCollection<string>();

            MapAction(action);

            TargetProperty = action.TargetProperty;
            // A missing value becomes the int 1, so ShowMaxiumAndMinimumValues is false until the
            // user types a signed string.
            Value = action.Value ?? DefaultPresetActionValue;
            ValueSetType = action.ValueSetType;
            MaximumValue = action.MaximumValue;
            MinimumValue = action.MinimumValue;
        }

        public override bool ShowExtraParameter => SelectedTargetType == PresetActionTargetType.TeamPlayers;

        public ObservableCollection<string> AvailableProperties
        {
            get => availableProperties;
            set => this.RaiseAndSetIfChanged(ref availableProperties, value);
        }

        public string TargetProperty
        {
            get => targetProperty;
            set => this.RaiseAndSetIfChanged(ref targetProperty, value);
        }

        public object Value
        {
            get => value;
            set
            {
                // The value box hands back the text of the value that it shows: the same value,
                // which is kept as it is (a stored number stays a number).
                if (value is string text && this.value != null && !(this.value is string) && text == System.Convert.ToString(this.value, System.Globalization.CultureInfo.CurrentCulture))
                {
                    // For example, with the int 5 stored, the text "5" returns here and Value
                    // stays the int 5. The text "+5" falls through and replaces it with a string.
                    // The comparison uses the current culture, so a stored 1.5 matches "1,5" under
                    // a comma-decimal culture.
                    return;
                }
                this.RaiseAndSetIfChanged(ref this.value, value);

                // The bounds flag is derived from Value, so the view is told to read it again
                // whenever a new value passes the guard.
                RaisePropertyChanged(nameof(ShowMaxiumAndMinimumValues));
            }
        }

        public PresetValueSetType ValueSetType
        {
            get => valueSetType;
            set => this.RaiseAndSetIfChanged(ref valueSetType, value);
        }

        public bool ShowMaxiumAndMinimumValues
        {
            get
            {
                // Only text can be an adjustment; a stored number, null or blank text gives false.
                // The blank check also keeps strValue[0] in range.
                if (!(Value is string strValue) || string.IsNullOrWhiteSpace(strValue))
                {
                    return false;
                }

                if (strValue[0] == '+')
                {
                    return true;
                }

                // A leading minus also means an adjustment, so "-2" lowers the value by 2 instead
                // of setting it to -2; plain "3" falls through to false.
                if (strValue[0] == '-')
                {
                    return true;
                }

                return false;
            }
        }

        public object MaximumValue
        {
            get => maximumValue;
            set => this.RaiseAndSetIfChanged(ref maximumValue, value);
        }

        public object MinimumValue
        {
            get => minimumValue;
            set => this.RaiseAndSetIfChanged(ref minimumValue, value);
        }

        /// <summary>
        /// A new target lists its own kind's properties.
        /// </summary>
        public override PresetActionTargetType SelectedTargetType
        {
            get => selectedTargetType;
            set
            {
                // The base setter runs first. Every assignment, even of the same kind, then builds
                // a new property list from PresetPropertyReflection.
                base.SelectedTargetType = value;
                AvailableProperties = new ObservableCollection<string>(PresetPropertyReflection.ListPropertyPaths(value));
            }
        }

        public override PresetActionType Type => PresetActionType.Property;

        public override string Description => $"SET {SelectedTargetType} {TargetProperty} TO {Value}";

        /// <summary>
        /// The saved ValueSetType comes from the sign test, not from the ValueSetType property:
        /// "+5" saves Adjust, while "5" or a stored number saves Replace. The bounds are saved
        /// either way.
        /// </summary>
        public override IPresetAction ToPresetAction()
        {
            return new PropertyPresetAction
            {
                TargetProperty = TargetProperty,
                Value = Value,
                ValueSetType = ShowMaxiumAndMinimumValues ? PresetValueSetType.Adjust : PresetValueSetType.Replace,
                TargetIds = GetTargetIdsAsList(),
                TargetType = SelectedTargetType,
                MaximumValue = MaximumValue,
                MinimumValue = MinimumValue,
                ExtraParameter = ExtraParameter
            };
        }
    }
}
