using Norvatec.Licensing.Models;

internal abstract partial class MemoryAccessor
{
    /// <summary>
    /// Whether the editor holds a valid licence; the accessors of the live game refuse writes and
    /// allocations without one.
    /// </summary>
    protected static bool IsLicensed()
    {
        return FrameworkHost.GetHost().GetLicenseStatus() == LicenseStatusEnum.LicenseValid;
    }
}
