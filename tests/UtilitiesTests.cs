using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using ZenrifenUtilities;
using Xunit;

namespace Tests
{
    public class UtilitiesTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per instance keeps tests and earlier leftovers from sharing files;
        /// xUnit builds a new instance for each test.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "UtilitiesTests" + Guid.NewGuid().ToString("N"));

        public UtilitiesTests()
        {
            // Creating "old" also creates "logs". The nested file shows whether subfolders are
            // kept or flattened.
            Directory.CreateDirectory(Path.Combine(m_Folder, "logs", "old"));
            File.WriteAllText(Path.Combine(m_Folder, "logs", "a.txt"), "first");
            File.WriteAllText(Path.Combine(m_Folder, "logs", "old", "b.txt"), "second");
        }

        public void Dispose()
        {
            // The recursive delete also removes the archives the tests wrote inside the folder.
            Directory.Delete(m_Folder, true);
        }

        private static string ReadEntry(ZipFile zip, string name)
        {
            // Disposing the reader closes the entry stream.
            using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name))))
                return reader.ReadToEnd();
        }

        [Fact]
        public void ZipFiles_ArchivesFilesByName_FalseWhenAFileIsMissing()
        {
            string zipPath = Path.Combine(m_Folder, "files.zip");
            Assert.True(GeneralUtilityFunctions.ZipFiles(zipPath, new[] {
                Path.Combine(m_Folder, "logs", "a.txt"), Path.Combine(m_Folder, "logs", "old", "b.txt") }));

            using (ZipFile zip = new ZipFile(zipPath))
            {
                // Entries carry only the file name, in the order given, so files from different
                // folders sit at the archive root.
                Assert.Equal(new[] { "a.txt", "b.txt" }, zip.Cast<ZipEntry>().Select(e => e.Name).ToArray());
                Assert.Equal("second", ReadEntry(zip, "b.txt"));
            }

            // A missing input file makes it return false rather than throw.
            Assert.False(GeneralUtilityFunctions.ZipFiles(Path.Combine(m_Folder, "bad.zip"), new[] { Path.Combine(m_Folder, "missing.txt") }));
        }

        [Fact]
        public void CreateZipArchive_KeepsFolders_AndEncryptsWithPassword()
        {
            string zipPath = Path.Combine(m_Folder, "diagnostics.zip");
            // The last folder does not exist. The archive is still written from the folder that
            // does.
            GeneralUtilityFunctions.CreateZipArchive(zipPath, "secret", Path.Combine(m_Folder, "logs"), Path.Combine(m_Folder, "absent"));

            using (ZipFile zip = new ZipFile(zipPath))
            {
                // Entries are encrypted, so the password must be set before any entry is read.
                Assert.True(zip[0].IsCrypted);
                zip.Password = "secret";
                // Entry names keep the archived folder's own name and its subfolders, separated by
                // forward slashes.
                Assert.Equal("first", ReadEntry(zip, "logs/a.txt"));
                Assert.Equal("second", ReadEntry(zip, "logs/old/b.txt"));
            }
        }

        [Fact]
        public void CreateSystemDetailsFile_WritesProgramDetails()
        {
            string path = Path.Combine(m_Folder, "systemDetails.txt");
            GeneralUtilityFunctions.CreateSystemDetailsFile(path, "Product", "3.0.1", "en-US", "US", "/opt/p", "/opt/p/p.exe");

            string text = File.ReadAllText(path);
            Assert.Contains("Product Version: 3.0.1", text);
            Assert.Contains("Executable Path: /opt/p/p.exe", text);
        }

        /// <summary>
        /// The type and its fields are public because XmlSerializer handles only public types and
        /// members.
        /// </summary>
        public class PackageInformation
        {
            public string Name;
            public int Count;
        }

        [Fact]
        public void SerializeToXml_WritesObjectWithoutDefaultNamespaces()
        {
            string xml = GeneralUtilityFunctions.SerializeToXml(new PackageInformation { Name = "pkg", Count = 3 }, "", "");

            // The xsi declaration is left out, yet a plain XmlSerializer still reads the text
            // back.
            Assert.DoesNotContain("xmlns:xsi", xml);
            PackageInformation back = (PackageInformation)new XmlSerializer(typeof(PackageInformation)).Deserialize(new StringReader(xml));
            Assert.Equal("pkg", back.Name);
            Assert.Equal(3, back.Count);
        }
    }
}
