/*
 * Copies a save game into a timestamped backup file and keeps a per-save-game history. AddChange
 * collects change descriptions, and CreateBackup attaches them to the next backup, prunes old
 * versions for that save game and then writes the shared instance to disk through
 * BackupSerializer. A single shared instance is reached through GetInstance and can be replaced
 * with SetInstance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Norvatec.Framework.Managers
{
    public class BackupManager
    {
        private static BackupManager _backupManager;

        private const string FmrteBackupDirName = "FMRTE-Backups";
        private readonly IKeyResolver _keyResolver;
        private List<string> _changesList;
        private List<SaveGameBackup> _files;
        private string _customSaveGamePath;
        /// <summary>
        /// A value of zero turns pruning off, so every backup is kept.
        /// </summary>
        private byte _numberOfVersionsToKeep = 5;
        private bool _isActive = true;

        /// <summary>
        /// XmlSerializer writes the public read-write properties, so Files, CustomSaveGamePath,
        /// NumberOfVersionsToKeep and Active are stored, while the private change list and the
        /// get-only StoreFilesOnSamePath are not.
        /// </summary>
        public List<SaveGameBackup> Files
        {
            get => _files;
            set => _files = value;
        }

        public bool StoreFilesOnSamePath => string.IsNullOrEmpty(CustomSaveGamePath);

        public string CustomSaveGamePath
        {
            get => _customSaveGamePath;
            set => _customSaveGamePath = value;
        }

        public byte NumberOfVersionsToKeep
        {
            get => _numberOfVersionsToKeep;
            set => _numberOfVersionsToKeep = value;
        }

        public bool Active
        {
            get => _isActive;
            set => _isActive = value;
        }

        public BackupManager()
        {
            Files = new List<SaveGameBackup>();
            _changesList = new List<string>();
        }

        internal BackupManager(IKeyResolver keyResolver) : this()
        {
            _keyResolver = keyResolver;
        }

        /// <summary>
        /// Creates a default instance on first use when SetInstance has not supplied one.
        /// </summary>
        internal static BackupManager GetInstance()
        {
            if (_backupManager == null)
            {
                _backupManager = new BackupManager();
            }

            return _backupManager;
        }

        internal static void SetInstance(BackupManager backupManager)
        {
            _backupManager = backupManager;
        }

        internal void CreateBackup(string filePath, int saveGameId)
        {
            if (!Active)
            {
                return;
            }

            if (!File.Exists(filePath))
            {
                FrameworkLog.GeneralLogger.Error($"Could not find savegame at {filePath}");
                return;
            }

            DateTime now = DateTimeProvider.NowProvider();
            string dirPath = Path.GetDirectoryName(filePath);
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string fileExtension = Path.GetExtension(filePath);
            // The stamp has unpadded day-month-year and hour_minute_second_millisecond parts, so
            // "save.fm" becomes "backup_save-<stamp>.fm".
            string now2 = $"{now.Day}-{now.Month}-{now.Year} {now.Hour}_{now.Minute}_{now.Second}_{now.Millisecond}";
            string backupFilename = $"backup_{fileName}-{now2}{fileExtension}";
            string filePath2 = FindDirToSaveBackup(dirPath, backupFilename);
            // File.Copy throws if a file with the same name already exists in the backup folder.
            File.Copy(filePath, filePath2);
            var hash = "";
            var hashAlgorithm = "";
            var fileInfo = new FileInfo(filePath2);
            // The backup takes the current change list object itself, so the list is replaced
            // below so that later changes do not reach this backup.
            Files.Add(new SaveGameBackup
            {
                FilePath = filePath2,
                FileSize = fileInfo.Length,
                FmrteVersion = AppPaths.AssemblyVersion,
                Hash = hash,
                HashAlgorithm = hashAlgorithm,
                Date = now,
                SaveGameId = saveGameId,
                ChangesList = _changesList
            });
            List<SaveGameBackup> filesBySaveGameId = Files.FindAll(x => x.SaveGameId == saveGameId);
            RemoveExceedingsNumberOfVersions(filesBySaveGameId);
            _changesList = new List<string>();
            BackupSerializer.Save();
        }

        internal void AddChange(string description)
        {
            if (Active)
            {
                _changesList.Add(description);
            }
        }

        private void RemoveExceedingsNumberOfVersions(List<SaveGameBackup> backups)
        {
            byte numberOfVersionsToKeep = NumberOfVersionsToKeep;
            // Example: with 5 to keep and 7 backups for this save game, the two oldest are
            // deleted.
            if (numberOfVersionsToKeep <= 0 || backups.Count <= NumberOfVersionsToKeep)
            {
                return;
            }

            // Entries whose files are missing are dropped before counting, so with 7 entries and 3
            // missing files only 4 remain, Take gets -1 and nothing is deleted; those missing
            // entries also stay in Files.
            backups = backups.Where((SaveGameBackup x) => File.Exists(x.FilePath)).OrderBy((SaveGameBackup x) => new FileInfo(x.FilePath).CreationTimeUtc).ToList();
            foreach (SaveGameBackup current in backups.Take(backups.Count - NumberOfVersionsToKeep))
            {
                File.Delete(current.FilePath);
                Files.Remove(current);
            }
        }

        private string FindDirToSaveBackup(string dirPath, string backupFilename)
        {
            // Uses CustomSaveGamePath when it is set, otherwise an "FMRTE-Backups" folder next to
            // the save game, creating the folder if needed.
            var backupDir = !StoreFilesOnSamePath ? CustomSaveGamePath : Path.Combine(dirPath, "FMRTE-Backups");
            if (!Directory.Exists(backupDir))
            {
                Directory.CreateDirectory(backupDir);
            }

            return Path.Combine(backupDir, backupFilename);
        }
    }
}
