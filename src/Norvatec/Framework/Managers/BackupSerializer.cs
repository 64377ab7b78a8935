/*
 * Writes the shared BackupManager as XML to "backups.dat" in the user data folder, creating the
 * folder first if it does not exist.
 */
using System.IO;
using System.Xml.Serialization;

namespace Norvatec.Framework.Managers
{
    public static class BackupSerializer
    {
        internal static void Save()
        {
            var filePath = Path.Combine(AppPaths.UserDataFolder, "backups.dat");
            if (!Directory.Exists(AppPaths.UserDataFolder))
            {
                Directory.CreateDirectory(AppPaths.UserDataFolder);
            }

            var backupManager = BackupManager.GetInstance();
            var xmlSerializer = new XmlSerializer(typeof(BackupManager));
            // FileMode.Create truncates any earlier file, so each save replaces the whole backup
            // list.
            using (FileStream stream = File.Open(filePath, FileMode.Create))
            {
                xmlSerializer.Serialize(stream, backupManager);
            }
        }
    }
}
