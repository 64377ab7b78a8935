namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// Marks a target type whose items are of another target type (a team's players are players),
    /// so that PresetsHelpers.IsSupportedByType lets actions of the one run on the other.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class PresetActionTargetTypeItemAttribute : Attribute
    {
        public PresetActionTargetTypeItemAttribute(PresetActionTargetType targetType)
        {
            TargetType = targetType;
        }

        public PresetActionTargetType? TargetType { get; }
    }
}
