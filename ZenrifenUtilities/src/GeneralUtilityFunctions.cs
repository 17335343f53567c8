using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenrifenUtilities
{
    /// <summary>
    /// File jobs shared by the programs: the system details file and the zip archives of the
    /// diagnostics and feedback packages, and XML serialization of the package information.
    /// </summary>
    public static class GeneralUtilityFunctions
    {
        /// <summary>
        /// Writes a text file describing the program and the machine it runs on.
        /// </summary>
        public static void CreateSystemDetailsFile(string fileName, string productName, string productVersion,
            string cultureName, string inputLanguageLayoutName, string startupPath, string executablePath)
        {
            using (StreamWriter writer = File.CreateText(fileName))
            {
                writer.WriteLine("Product Name: " + productName);
                writer.WriteLine("Product Version: " + productVersion);
                writer.WriteLine("Culture: " + cultureName);
                writer.WriteLine("Input Language: " + inputLanguageLayoutName);
                writer.WriteLine("Startup Path: " + startupPath);
                writer.WriteLine("Executable Path: " + executablePath);
                writer.WriteLine("Operating System: " + Environment.OSVersion.VersionString);
                writer.WriteLine("64-bit Operating System: " + Environment.Is64BitOperatingSystem);
                writer.WriteLine("64-bit Process: " + Environment.Is64BitProcess);
                writer.WriteLine("CLR Version: " + Environment.Version);
                writer.WriteLine("Processor Count: " + Environment.ProcessorCount);
                writer.WriteLine("Machine Name: " + Environment.MachineName);
                writer.WriteLine("User Name: " + Environment.UserName);
                writer.WriteLine("Created: " + DateTime.Now.ToString("u"));
            }
        }

        /// <summary>
        /// Writes a zip archive of every file under the given directories, each kept under its own
        /// folder name. With a password the entries are encrypted; null or empty means none.
        /// Directories that do not exist are passed over.
        /// </summary>
        public static void CreateZipArchive(string zipFileName, string password, params string[] directories)
        {
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFileName)))
            {
                if (!string.IsNullOrEmpty(password))
                    zip.Password = password;

                foreach (string directory in directories)
                {
                    if (!Directory.Exists(directory))
                        continue;
                    string baseDirectory = Path.GetDirectoryName(Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar));
                    foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
                    {
                        string entryName = Path.GetFullPath(file).Substring(baseDirectory.Length).TrimStart(Path.DirectorySeparatorChar);
                        AddFile(zip, file, entryName);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a zip archive of the given files, each entry named by its file name. False when
        /// the archive could not be written (a file missing or unreadable, the target not writable).
        /// </summary>
        public static bool ZipFiles(string zipFileName, string[] fileNames)
        {
            try
            {
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFileName)))
                {
                    foreach (string file in fileNames)
                        AddFile(zip, file, Path.GetFileName(file));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Serializes an object to XML text (UTF-8), with the namespace prefix bound to the given
        /// namespace; an empty prefix and namespace leave out the default xsi/xsd declarations.
        /// </summary>
        public static String SerializeToXml<T>(T obj, String namespacePrefix, String namespaceUri)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(namespacePrefix, namespaceUri);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, obj, namespaces);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        private static void AddFile(ZipOutputStream zip, string fileName, string entryName)
        {
            ZipEntry entry = new ZipEntry(ZipEntry.CleanName(entryName));
            entry.DateTime = File.GetLastWriteTime(fileName);
            zip.PutNextEntry(entry);
            // Log files may still be open for writing by the program itself.
            using (FileStream input = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                input.CopyTo(zip);
            }
            zip.CloseEntry();
        }
    }
}
