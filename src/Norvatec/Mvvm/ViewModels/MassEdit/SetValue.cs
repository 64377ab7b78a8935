/*
 * Holds one numeric change for a mass edit: a value, plus a mode that says whether the value
 * replaces a field or is added to it, and a lower bound that depends on that mode. The Value
 * setter picks the mode the first time a value differs from the stored minimum. The Raw properties
 * let JSON read and write the stored fields without that logic.
 */
using System;
using Norvatec.Mvvm.ViewModels.MassEdit.Enums;
using Newtonsoft.Json;

namespace Norvatec.Mvvm.ViewModels.MassEdit
{
    internal class SetValue : ViewModel
    {
        private double value;
        private double maximum;
        private double minimum;
        private SetValueType valueType;

        public SetValue()
        {
            ValueType = SetValueType.Nothing;
        }

        /// <summary>
        /// Setting these skips both the clamping and the mode choice that Value performs.
        /// </summary>
        [JsonProperty("ValueType")]
        public SetValueType RawValueType
        {
            get => valueType;
            set => RaiseAndSetIfChanged(ref this.valueType, value);
        }
        [JsonProperty("Value")]
        public double RawValue
        {
            get => value;
            set => RaiseAndSetIfChanged(ref this.value, value);
        }

        [JsonProperty("Minimum")]
        public double RawMinimumValue
        {
            get => minimum;
            set => RaiseAndSetIfChanged(ref this.minimum, value);
        }

        [JsonIgnore]
        public SetValueType ValueType
        {
            get => valueType;
            private set => RaiseAndSetIfChanged(ref this.valueType, value);
        }

        [JsonIgnore]
        public double Value
        {
            get => value;
            // Clamps to Minimum, then picks the mode while it is still Nothing. With minimum 1 and
            // maximum 20: -3 is kept (the floor is -20) and gives Increment; 5 gives Replace; 1
            // leaves Nothing; -25 becomes -20 and gives Increment. Once chosen, the mode is not
            // changed here again.
            set
            {
                var validValue = GetValueInRange(value);
                RaiseAndSetIfChanged(ref this.value, validValue);

                if (ValueType != SetValueType.Nothing)
                    return;
            
                if (validValue < minimum)
                {
                    ValueType = SetValueType.Increment;
                    return;
                }
            
                if (validValue != minimum)
                {
                    ValueType = SetValueType.Replace;
                }
            }
        }

        public double Maximum
        {
            get => maximum;
            set => RaiseAndSetIfChanged(ref maximum, value);
        }

        [JsonIgnore]
        public double Minimum
        {
            // Replace uses the stored minimum. Nothing and Increment allow values down to minus
            // Maximum, for example -20 when Maximum is 20.
            get
            {
                if (ValueType == SetValueType.Replace)
                    return minimum;
                
                return GetMinimumForIncrement();
            }
            set => RaiseAndSetIfChanged(ref this.minimum, value);
        }

        private double GetMinimumForIncrement() => Maximum * -1;

        /// <summary>
        /// Applies the lower bound only, through the Minimum getter, so the bound follows the
        /// current mode.
        /// </summary>
        private double GetValueInRange(double value)
        {
            return Math.Max(value, Minimum);
        }
    }
}
