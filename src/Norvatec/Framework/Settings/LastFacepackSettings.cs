/*
 * Records the options of the last facepack installation, with value equality over all five
 * settings. Two instances with the same options compare equal and hash alike.
 */
using Norvatec.Framework.Facepacks;
using System;


namespace Norvatec.Framework.Settings;

public class LastFacepackSettings
{
    public FacepackInstallationMode Mode { get; set; }

    public FacepackPersonType TargetPersons { get; set; }

    public bool AllowDuplicates { get; set; }

    public bool CopyToGameGraphicsFolder { get; set; }

    public string FacepackFolder { get; set; }

    public override bool Equals(object obj)
    {
        // Requires the exact same runtime type, so a derived instance never equals a base one.
        if (obj is null || GetType() != obj.GetType())
        {
            return false;
        }

        LastFacepackSettings other = (LastFacepackSettings)obj;

        // The folder comparison is ordinal and case-sensitive, and two null folders count as
        // equal.
        bool x = Mode == other.Mode
            && TargetPersons == other.TargetPersons
            && AllowDuplicates == other.AllowDuplicates
            && CopyToGameGraphicsFolder == other.CopyToGameGraphicsFolder
            && string.Equals(FacepackFolder, other.FacepackFolder);

        return x;
    }

    public override int GetHashCode()
    {
        // Hashes the same five fields Equals compares, so equal objects get equal hashes. Changing
        // a property alters the hash of an object already stored in a hashed collection.
        return HashCode.Combine(Mode, TargetPersons, AllowDuplicates, CopyToGameGraphicsFolder, FacepackFolder);
    }
}
