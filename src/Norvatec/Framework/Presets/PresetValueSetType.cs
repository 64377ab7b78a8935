namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// Replace is 0 here but 1 in SetValueType, so numeric casts between them don't match.
    /// </summary>
    public enum PresetValueSetType
    {
        Replace = 0,
        Increment,
        /// <summary>
        /// The name the preset action editor uses for Increment (a "+5" or "-3" value).
        /// </summary>
        Adjust = Increment
    }
}
