namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>
    /// One field's value before and after a save, as the fixture and round editors log their
    /// changes (serialised to JSON).
    /// </summary>
    internal sealed class ChangedValue
    {
        public ChangedValue(object original, object changed)
        {
            Original = original;
            Changed = changed;
        }

        public object Original { get; }

        public object Changed { get; }
    }
}
