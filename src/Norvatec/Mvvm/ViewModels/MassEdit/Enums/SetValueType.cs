namespace Norvatec.Mvvm.ViewModels.MassEdit.Enums
{
    public enum SetValueType
    {
        /// <summary>
        /// Nothing is 0 and the default, and Replace and Increment are implicitly 1 and 2.
        /// </summary>
        Nothing = 0,
        Replace,
        Increment,

        /// <summary>
        /// The names the mass edit extensions use: None leaves a value alone, Set writes it as given.
        /// </summary>
        None = Nothing,
        Set = Replace
    }
}
