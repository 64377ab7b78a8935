namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// How a staff member's star ratings are set: by hand, to the average, or generated.
    /// </summary>
    public enum LayoutMode
    {
        Manual,
        Average,
        Generated,
    }
}
