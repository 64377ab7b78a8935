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
        UnderwritterExpectsReturn
    }
}
