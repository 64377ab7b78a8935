/*
 * License states: None as the default 0, LicenseValid, and eight others, mostly named as errors.
 */
namespace Norvatec.Licensing.Models
{
    internal enum LicenseStatusEnum
    {
        None,
        LicenseValid,
        MissingServerSignatureError,
        WrongServerSignatureError,
        ActivationError,
        UnknownError,
        StorageError,
        RequiresReactivationError,
        WrongMachineIdError,
        WrongSoftwareName,
    }
}
