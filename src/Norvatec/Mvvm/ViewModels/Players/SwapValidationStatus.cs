namespace Norvatec.Mvvm.ViewModels.Players
{
    internal enum SwapValidationStatus
    {
        /// <summary>
        /// Invalid is 0, so an unset status defaults to Invalid.
        /// </summary>
        Invalid,
        ValidWithWarning,
        Valid,

        // The names the national-team swap gives the two valid outcomes: a swap that needs a
        // warning, and one between players of the same nation that is complete as it stands.
        Warning = ValidWithWarning,
        WarningComplete = Valid
    }
}
