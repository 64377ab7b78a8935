namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum ClubSugarDaddyType
    {
        /// <summary>
        /// Unset (0) and None (1) are distinct members, and the default is Unset.
        /// </summary>
        Unset,
        None,
        FrontEnd,
        BackEnd,
        Underwriter,
        UnderwritterExpectsReturn,

        /// <summary>
        /// The name the filters use for Unset: any benefactor, the filter or edit is skipped.
        /// </summary>
        Any = Unset
    }
}
