using System.IO;
using System.Text;

namespace DordaNix.Tests
{
    public class ArchiveTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("dordanix-archive-").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        [Fact]
        public void AShortlistFileIsWrittenAndReadBack()
        {
            var path = System.IO.Path.Combine(folder, "list.slf");
            var shortlist = Archive.Create(path, ScanMode.Extended);
            shortlist.Title = "Young keepers";
            shortlist.AddIndex(17);
            shortlist.AddIndex(4);
            shortlist.AddIndex(17);
            shortlist.Notify(path);

            var read = Archive.Open(path);

            Assert.Equal("Young keepers", read.Title);
            Assert.Equal(new[] { 17, 4 }, read.GetIndices());
            Assert.Equal(ScanMode.Extended, read.Kind);
        }

        [Fact]
        public void AShortlistDetailsFileIsWrittenAndReadBack()
        {
            var path = System.IO.Path.Combine(folder, "details.aom");
            new ShortlistFile { Name = "Scouted", Description = "", Handler = "Manager", Length = 42 }.SaveToFile(path);

            var read = ShortlistFile.LoadFromFile(path);

            Assert.Equal(("Scouted", "", "Manager", 42L), (read.Name, read.Description, read.Handler, read.Length));
            File.WriteAllBytes(path, new byte[64]);
            Assert.Throws<FormatException>(() => ShortlistFile.LoadFromFile(path));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AnEntryOfADataPackageIsReplacedAndTheOthersKept(bool compressed)
        {
            var path = System.IO.Path.Combine(folder, "package.fmf");
            WritePackage(path, compressed, ("Template", ".slf", "old list"), ("details", ".aom", "owner"));

            var package = DataArchive.FromFile(path);
            package.ReplaceNamedEntry("Template.slf", new MemoryStream(Encoding.UTF8.GetBytes("a new and longer list")));
            var saved = System.IO.Path.Combine(folder, "saved.fmf");
            package.Notify(saved);

            var read = DataArchive.FromFile(saved);
            Assert.Equal("a new and longer list", ReadEntry(read, "Template.slf"));
            Assert.Equal("owner", ReadEntry(read, "details.aom"));
            Assert.Equal("old list", ReadEntry(DataArchive.FromFile(path), "Template.slf"));
        }

        [Fact]
        public void AnEntryNamedOutsideTheTargetFolderIsNotExtracted()
        {
            var path = System.IO.Path.Combine(folder, "package.fmf");
            WritePackage(path, false, ("../escape", ".txt", "x"));

            var package = DataArchive.FromFile(path);

            Assert.Throws<InvalidDataException>(() => package.ExtractAllTo(System.IO.Path.Combine(folder, "out")));
            Assert.False(File.Exists(System.IO.Path.Combine(folder, "escape.txt")));
        }

        private static string ReadEntry(DataArchive package, string name)
        {
            using var stream = package.OpenEntryStream(name);
            return Encoding.UTF8.GetString(((MemoryStream)stream).ToArray());
        }

        /// <summary>
        /// Lays out a package the way DataArchive.Notify does: header, entries, container.
        /// </summary>
        private static void WritePackage(string path, bool compressed, params (string name, string extension, string text)[] entries)
        {
            var header = new ArchiveHeader { Signature = "fmf", MajorVersion = 2, MinorVersion = 1, IsCompressed = compressed };
            header.SetKind(ScanMode.Fm2020);
            var root = new DirectoryNode { Name = "" };
            using var stream = new FileStream(path, FileMode.Create);
            new StandardHeaderReader().WriteHeader(header, stream);
            foreach (var (name, extension, text) in entries)
            {
                var entry = new FileEntry { BaseName = name, Extension = extension, Offset = (int)stream.Position };
                IStreamTransformer converter = compressed ? new FmfCopyExtractor() : new FmfExtractor();
                converter.ConvertBack(new MemoryStream(Encoding.UTF8.GetBytes(text)), stream, entry);
                root.Files.Add(entry);
            }
            int offset = (int)stream.Position - 9;
            ArchiveStreamHelper.WriteContainer(stream, new ArchiveContainer { RootFolder = root }, header.GetHeaderFlag(), header.GetKind());
            ArchiveStreamHelper.WriteSizeHeader(stream, offset);
        }
    }
}
