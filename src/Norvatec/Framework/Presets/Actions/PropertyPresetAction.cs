using System.Collections.Generic;

namespace Norvatec.Framework.Presets.Actions
{
    public class PropertyPresetAction : IPresetAction
    {
        /// <summary>
        /// The class name, which PresetActionConverter reads back to know what to create.
        /// </summary>
        public string Type => GetType().Name;

        public PropertyPresetAction()
        {
            TargetIds = new List<int>();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so TargetIds is an empty list, and defaults the
        /// set type to Replace.
        /// </summary>
        public PropertyPresetAction(string targetProperty, object value, PresetActionTargetType targetType)
            : this()
        {
            TargetProperty = targetProperty;
            Value = value;
            ValueSetType = PresetValueSetType.Replace;
            TargetType = targetType;
        }
        
        public string TargetProperty { get; set; }
        /// <summary>
        /// Stored as any object. When applied, it is converted through ToString to the target
        /// property's type.
        /// </summary>
        public object Value { get; set; }
        public PresetValueSetType ValueSetType { get; set; }
        public PresetActionTargetType TargetType { get; set; }
        public List<int> TargetIds { get; set; }
        public object ExtraParameter { get; set; }
        public object MaximumValue { get; set; }
        public object MinimumValue { get; set; }
    }
}
