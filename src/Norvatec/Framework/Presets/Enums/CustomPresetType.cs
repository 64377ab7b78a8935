namespace Norvatec.Framework.Presets.Enums
{
    public enum CustomPresetType
    {
        RegisterUEFA = 0,
        /// <summary>
        /// Implicitly 1, following RegisterUEFA at 0.
        /// </summary>
        RemoveInternationalWithdrawal
    }
}
