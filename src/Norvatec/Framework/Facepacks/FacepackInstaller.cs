using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace Norvatec.Framework.Facepacks
{
    /// <summary>
    /// Finds a facepack in a folder: null when the folder does not exist or holds no face images.
    /// </summary>
    internal static class FacepackInstallerFactory
    {
        internal static FacepackInstaller Create(string folder)
        {
            if (string.IsNullOrWhiteSpace(folder) || !Directory.Exists(folder)) return null;
            var installer = new FacepackInstaller(folder);
            return installer.Faces.Count > 0 ? installer : null;
        }
    }

    /// <summary>
    /// Installs a facepack folder into the game's files: optionally copies the folder's files to a
    /// destination folder, then gives the selected persons faces from the facepack by writing the
    /// game's graphics config.xml (records "from" an image name "to" the person's portrait) in the
    /// folder the faces end up in.
    /// </summary>
    internal class FacepackInstaller
    {
        internal const string ConfigFileName = "config.xml";
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".bmp", ".tga" };

        private IEnumerable<IPerson> persons = Enumerable.Empty<IPerson>();
        private FacepackInstallationMode mode;
        private bool allowDuplicates;

        internal FacepackInstaller(string folder)
        {
            Folder = folder;
            // The image names without extension, as the config's "from" attribute names them.
            Faces = Directory.EnumerateFiles(folder)
                .Where(file => ImageExtensions.Contains(Path.GetExtension(file).ToLowerInvariant()))
                .Select(Path.GetFileNameWithoutExtension)
                .Distinct()
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToList();
        }

        internal string Folder { get; }

        internal IReadOnlyList<string> Faces { get; }

        public FacepackInstaller SetPersons(IEnumerable<IPerson> persons)
        {
            this.persons = persons ?? Enumerable.Empty<IPerson>();
            return this;
        }

        public FacepackInstaller SetMode(FacepackInstallationMode mode)
        {
            this.mode = mode;
            return this;
        }

        public FacepackInstaller SetAllowDuplicates(bool allowDuplicates)
        {
            this.allowDuplicates = allowDuplicates;
            return this;
        }

        public string GetDescription() => $"{Faces.Count} faces found";

        public string GetConfigDescription()
        {
            var assigned = ReadConfig(Folder).Count;
            return assigned > 0 ? $"{ConfigFileName}: {assigned} persons have a face" : $"No {ConfigFileName} yet";
        }

        /// <summary>
        /// With a destination folder, the facepack's files are copied there first and the faces are
        /// assigned in the copy; if the copy does not succeed, they are assigned in the facepack's
        /// own folder. onStage gets each stage's title and total, onProgress is called once per
        /// step. A cancellation stops the copy (Aborted) or the assignment (nothing is written).
        /// </summary>
        public FacepackInstallationResult Install(string destinationFolder, Action<string, int> onStage, Action onProgress,
            CancellationToken token)
        {
            var result = new FacepackInstallationResult();
            var targetFolder = Folder;
            if (!string.IsNullOrEmpty(destinationFolder))
            {
                result.CopyResult = CopyFiles(destinationFolder, onStage, onProgress, token);
                if (result.CopyResult.Status == CopyFilesStatus.Success) targetFolder = destinationFolder;
            }

            var selected = persons.Where(person => person is not null).ToList();
            onStage?.Invoke("Assigning faces", selected.Count);
            var config = ReadConfig(targetFolder);
            var selectedIds = new HashSet<int>(selected.Select(person => person.ID));
            var records = new Dictionary<int, string>();
            foreach (var (id, face) in config)
            {
                if (!selectedIds.Contains(id))
                {
                    // Override drops every earlier face; the other modes keep those of persons
                    // that are not selected now.
                    if (mode == FacepackInstallationMode.Override) continue;
                    records[id] = face;
                    result.PreservedFaces++;
                }
                else if (mode == FacepackInstallationMode.Preserve && Faces.Contains(face))
                {
                    records[id] = face;
                    result.KeptFaces++;
                }
            }

            var used = new HashSet<string>(records.Values);
            var free = new Queue<string>(Faces.Where(face => !used.Contains(face)));
            int next = 0;
            foreach (var person in selected)
            {
                token.ThrowIfCancellationRequested();
                if (!records.ContainsKey(person.ID))
                {
                    string face = null;
                    if (free.Count > 0) face = free.Dequeue();
                    else if (allowDuplicates && Faces.Count > 0) face = Faces[next++ % Faces.Count];
                    if (face is null) result.MissingFaces++;
                    else
                    {
                        records[person.ID] = face;
                        result.InstalledFaces++;
                    }
                }
                onProgress?.Invoke();
            }

            WriteConfig(targetFolder, records);
            return result;
        }

        private FacepackCopyResult CopyFiles(string destinationFolder, Action<string, int> onStage, Action onProgress,
            CancellationToken token)
        {
            try
            {
                var files = Directory.GetFiles(Folder, "*", SearchOption.AllDirectories);
                onStage?.Invoke("Copying facepack files", files.Length);
                foreach (var file in files)
                {
                    if (token.IsCancellationRequested)
                        return new FacepackCopyResult(CopyFilesStatus.Aborted, destinationFolder, null);
                    var target = Path.Combine(destinationFolder, Path.GetRelativePath(Folder, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                    onProgress?.Invoke();
                }
                return new FacepackCopyResult(CopyFilesStatus.Success, destinationFolder, null);
            }
            catch (Exception e)
            {
                return new FacepackCopyResult(CopyFilesStatus.Error, destinationFolder, e.Message);
            }
        }

        private const string PortraitPrefix = "graphics/pictures/person/";
        private const string PortraitSuffix = "/portrait";

        /// <summary>The person ids and face names of a folder's config.xml; none when it has none.</summary>
        private static List<(int Id, string Face)> ReadConfig(string folder)
        {
            var list = new List<(int, string)>();
            var path = Path.Combine(folder, ConfigFileName);
            if (!File.Exists(path)) return list;
            try
            {
                foreach (var record in XDocument.Load(path).Descendants("record"))
                {
                    var from = (string)record.Attribute("from");
                    var to = (string)record.Attribute("to");
                    if (from is null || to is null || !to.StartsWith(PortraitPrefix) || !to.EndsWith(PortraitSuffix)) continue;
                    var id = to.Substring(PortraitPrefix.Length, to.Length - PortraitPrefix.Length - PortraitSuffix.Length);
                    if (int.TryParse(id, out var value)) list.Add((value, from));
                }
            }
            catch (System.Xml.XmlException)
            {
                // A config that cannot be read counts as none; the install writes a new one.
            }
            return list;
        }

        private static void WriteConfig(string folder, Dictionary<int, string> records)
        {
            var maps = new XElement("list", new XAttribute("id", "maps"),
                records.OrderBy(pair => pair.Key).Select(pair => new XElement("record",
                    new XAttribute("from", pair.Value),
                    new XAttribute("to", $"{PortraitPrefix}{pair.Key}{PortraitSuffix}"))));
            var document = new XDocument(new XElement("record",
                new XElement("boolean", new XAttribute("id", "preload"), new XAttribute("value", "false")),
                new XElement("boolean", new XAttribute("id", "amap"), new XAttribute("value", "false")),
                maps));
            Directory.CreateDirectory(folder);
            document.Save(Path.Combine(folder, ConfigFileName));
        }
    }

    internal class FacepackInstallationResult
    {
        public int InstalledFaces { get; set; }
        public int PreservedFaces { get; set; }
        public int KeptFaces { get; set; }
        public int MissingFaces { get; set; }
        public FacepackCopyResult CopyResult { get; set; }
    }

    internal class FacepackCopyResult
    {
        public FacepackCopyResult(CopyFilesStatus status, string destinationFolder, string errorMessage)
        {
            Status = status;
            DestinationFolder = destinationFolder;
            ErrorMessage = errorMessage;
        }

        public CopyFilesStatus Status { get; }
        public string DestinationFolder { get; }
        public string ErrorMessage { get; }
    }
}
