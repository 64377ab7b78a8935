/*
 * Outcomes of copying files, and the three modes a facepack installation can run in.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Facepacks
{
    public enum CopyFilesStatus
    {
        Success,
        Aborted,
        Error
    }

    public enum FacepackInstallationMode
    {
        Override,
        OverrideButPreserveMissingPersons,
        Preserve,
    }
}
