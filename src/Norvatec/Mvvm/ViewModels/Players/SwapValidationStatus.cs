namespace Norvatec.Mvvm.ViewModels.Players
{
    internal enum SwapValidationStatus
    {
        /// <summary>
        /// Invalid is 0, so an unset status defaults to Invalid.
        /// </summary>
        Invalid,
        ValidWithWarning,
        Valid
    }
}
