/*
 * Replaces the local time-series XML document, either by downloading a zip from the address in the
 * TimeSeriesUpdateAddress app setting or by unpacking a zip the user picks from disk. GetInstance
 * keeps one shared form, makes sure the local document exists and fills the labels from its root
 * attributes. For the internet tab it also reads the server's version list. Both update paths copy
 * the zip's tsdocument.xml entry over m_timeSeriesPath, then VerifyTSDocumentNamespace patches the
 * root's xmlns and date attributes, and the labels are reread. m_newestTimeSeriesFileName and
 * m_newestTimeSeriesDate are set only by ParseInfoFile, so the internet update relies on
 * GetServerTimeSeriesInfo having run first.
 */
#region Using Directives

using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors.Controls;
using ICSharpCode.SharpZipLib.Zip;
using File = System.IO.File;

using BelteTroTypes;
using EvdeNor;
using Label = DevExpress.XtraEditors.LabelControl;
using Size = System.Drawing.Size; 
#endregion

namespace ElbeDex
{
    public partial class FormUpdateTimeSeries : Form
    {
        #region Private Fields
        /// <summary>
        /// The single open instance; the FormClosed handler clears it so the next GetInstance
        /// builds a new form.
        /// </summary>
        private static FormUpdateTimeSeries m_formInstance;
        /// <summary>
        /// Set by ParseInfoFile from the server version list and appended to the update address to
        /// download the zip.
        /// </summary>
        private string m_newestTimeSeriesFileName;
        /// <summary>
        /// Path of the local time-series document that is read, overwritten and patched; set once
        /// in the constructor.
        /// </summary>
        private string m_timeSeriesPath;
        /// <summary>
        /// Date from the server version list, written into the root attribute when the unpacked
        /// document lacks a date.
        /// </summary>
        private string m_newestTimeSeriesDate;
        private readonly FormMain m_formMain; 
        #endregion

        #region Public methods

        /// <summary>
        /// Returns the shared form and creates it on the first call. formMain, almeRio and the
        /// stored document path come from that first call only, because they reach just the
        /// constructor. zenrifenTimeSeriesLocation is still passed to the file check on every call.
        /// </summary>
        public static FormUpdateTimeSeries GetInstance(bool fromInternet, FormMain formMain,
            string zenrifenTimeSeriesLocation, bool almeRio)
        {
            if (m_formInstance == null)
            {
                m_formInstance = new FormUpdateTimeSeries(formMain, zenrifenTimeSeriesLocation, almeRio);
                // Resets the static field when the form closes, so a closed form is never handed
                // out again.
                m_formInstance.FormClosed += delegate { m_formInstance = null; };
            }
            m_formInstance.BringToFront();

            // Creates an empty document first so GetCurrentTimeSeriesInfo has a root element to
            // read.
            CheckAndCreateTimeSeriesFile(zenrifenTimeSeriesLocation);

            if (fromInternet)
            {
                m_formInstance.GetCurrentTimeSeriesInfo(
                    m_formInstance.m_label_TimeSeriesFormatValue, m_formInstance.m_label_TimeSeriesInUseValue);
                // Network and parse failures are swallowed inside this call, leaving the server
                // label at its designer text.
                m_formInstance.GetServerTimeSeriesInfo();
                m_formInstance.m_tabControl.SelectedTabPage = m_formInstance.m_tabPage_FromInternet;
            }
            else
            {
                m_formInstance.GetCurrentTimeSeriesInfo(
                    m_formInstance.m_label_TimeSeriesFormatValueFromFile, m_formInstance.m_label_TimeSeriesInUseValueFromFile);
                m_formInstance.m_tabControl.SelectedTabPage = m_formInstance.m_tabPage_FromFile;
            }

            return m_formInstance;
        } 
        #endregion

        #region Private Methods

        /// <summary>
        /// Private, so instances come only through GetInstance. When almeRio is true, the caption,
        /// the icon and both logos are replaced with the ones from Utility.
        /// </summary>
        private FormUpdateTimeSeries(FormMain formMain, string zenrifenTimeSeriesLocation, bool almeRio)
        {
            m_formMain = formMain;
            m_timeSeriesPath = zenrifenTimeSeriesLocation;
            InitializeComponent();
            if (almeRio)
            {
                Text = "Update Time Series";
                Icon = Utility.GetGXIcon();
                m_pictureBox_FromFile.Image = Utility.GetAlmeRioLogo();
                m_pictureBox_FromInternet.Image = Utility.GetAlmeRioLogo();
            }
        }
        /// <summary>
        /// When no file exists at the path, writes a minimal standalone document whose TSDocument
        /// root is empty and carries the default namespace. An existing file is left untouched.
        /// </summary>
        private static void CheckAndCreateTimeSeriesFile(string zenrifenTimeSeriesLocation)
        {
            if (!File.Exists(zenrifenTimeSeriesLocation))
            {
                StreamWriter timeSeries = File.CreateText(zenrifenTimeSeriesLocation);
                timeSeries.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
                timeSeries.WriteLine("<TSDocument xmlns=\"http://tempuri.org/TSDocument.xsd\">");
                timeSeries.WriteLine("</TSDocument>");
                timeSeries.Close();
            }
        }
        /// <summary>
        /// Loads the local document and copies the root's schema version and date attributes into
        /// the two labels passed in, so both tabs can use this method. A missing version attribute
        /// leaves its label unchanged, while a missing date shows a not-found message.
        /// </summary>
        private void GetCurrentTimeSeriesInfo(Label tsFormat, Label tsInUse)
        {
            using (XmlTextReader reader = new XmlTextReader(m_timeSeriesPath))
            {
                // A null resolver stops the reader from fetching external resources such as DTDs.
                reader.XmlResolver = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(reader);

                if (xmlDoc.DocumentElement.HasAttribute("m_schema_version_number"))
                {
                    tsFormat.Text = xmlDoc.DocumentElement.Attributes["m_schema_version_number"].Value;
                }
                if (xmlDoc.DocumentElement.HasAttribute("m_time_series_file_date"))
                {
                    tsInUse.Text = xmlDoc.DocumentElement.Attributes["m_time_series_file_date"].Value;
                }
                else
                {
                    tsInUse.Text = "No time series file found.";
                }
                reader.Close();
            }
        }
        /// <summary>
        /// Downloads TimeSeriesVersions.xml from the configured address into a temp file and parses
        /// it. Any exception is caught and ignored. The try block resets fileName after its own
        /// delete, so the finally block deletes the temp file only when the try stopped early.
        /// </summary>
        private void GetServerTimeSeriesInfo()
        {
            string fileName = string.Empty;

            try
            {
                WebClient webClient = new WebClient();
                fileName = Path.GetTempFileName();
                webClient.DownloadFile(ConfigurationManager.AppSettings["TimeSeriesUpdateAddress"] + "TimeSeriesVersions.xml", fileName);

                ParseInfoFile(fileName);

                File.Delete(fileName);
                fileName = string.Empty;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fileName != string.Empty)
                {
                    File.Delete(fileName);
                    fileName = string.Empty;
                }
            }
        }
        /// <summary>
        /// Takes the first CurrentVersion element, but only when the root has at least one child
        /// node. That element's file name and date feed the download and the namespace patch.
        /// </summary>
        private void ParseInfoFile(string fileName)
        {
            using (XmlTextReader reader = new XmlTextReader(fileName))
            {
                reader.XmlResolver = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(reader);

                if (xmlDoc.DocumentElement.ChildNodes.Count > 0)
                {
                    XmlNode xmlNode = xmlDoc.DocumentElement.GetElementsByTagName("CurrentVersion").Item(0);

                    m_newestTimeSeriesFileName = xmlNode.Attributes["m_file_name"].Value;
                    m_label_TimeSeriesOnServerValue.Text = xmlNode.Attributes["m_time_series_file_date"].Value;
                    m_newestTimeSeriesDate = xmlNode.Attributes["m_time_series_file_date"].Value;
                }
                reader.Close();
            }
        }
        /// <summary>
        /// Downloads the zip named by ParseInfoFile to a temp file and unpacks it. Returns false
        /// when unpacking fails or when the download throws, since that error is swallowed.
        /// </summary>
        private bool GetLatestTimeSeriesFromServer()
        {
            bool succeeded = false;
            string fileName = string.Empty;

            try
            {
                WebClient webClient = new WebClient();
                fileName = Path.GetTempFileName();
                webClient.DownloadFile(ConfigurationManager.AppSettings["TimeSeriesUpdateAddress"] + m_newestTimeSeriesFileName,
                                       fileName);

                succeeded = UnzipTimeSeries(fileName);

                File.Delete(fileName);
                fileName = string.Empty;
            }
            catch (Exception)
            {
            }
            finally
            {
                if (fileName != string.Empty)
                {
                    File.Delete(fileName);
                    fileName = string.Empty;
                }
            }
            return succeeded;
        }
        /// <summary>
        /// ZipFile is used only to check, ignoring case, that an entry named tsdocument.xml exists.
        /// The ZipInputStream then walks the entries and copies the one whose name matches
        /// case-sensitively over the local document. Any exception raises an update alert through
        /// the main form's session, and both readers are closed in finally.
        /// </summary>
        private bool UnzipTimeSeries(string tempFileName)
        {
            bool succeeded = false;
            ZipInputStream zipStream = null;
            ZipFile zipFile = null;

            try
            {
                zipStream = new ZipInputStream(File.OpenRead(tempFileName));
                zipFile = new ZipFile(tempFileName);

                int entryIndex = zipFile.FindEntry("tsdocument.xml", true);

                if (entryIndex > -1)
                {
                    ZipEntry zipEntry;
                    while ((zipEntry = zipStream.GetNextEntry()) != null)
                    {
                        if (string.Compare(zipEntry.Name, "tsdocument.xml", StringComparison.Ordinal) == 0)
                        {
                            using (FileStream fileStream = File.OpenWrite(m_timeSeriesPath))
                            {
                                // OpenWrite does not truncate, so the length is reset to zero to
                                // keep no trailing bytes from a longer old file.
                                fileStream.SetLength(0);
                                fileStream.Flush();

                                // Copies in chunks of 2048 bytes. Read returns 0 at the end of the
                                // current entry, which ends the loop, and bufferSize then holds
                                // each read's byte count.
                                int bufferSize = 2048;
                                byte[] bufferData = new byte[bufferSize];

                                while (true)
                                {
                                    bufferSize = zipStream.Read(bufferData, 0, bufferData.Length);
                                    if (bufferSize <= 0)
                                        break;

                                    fileStream.Write(bufferData, 0, bufferSize);
                                }

                                succeeded = true;
                            }
                        }
                    }
                }
            }
            catch (Exception anEx)
            {
                m_formMain.Session.AlertHandler(TAlertTypes.ALERT_TYPE_UPDATE_ERROR, new string[] { anEx.Message });
            }
            finally
            {
                if (zipFile != null)
                {
                    zipFile.Close();
                    zipFile = null;
                }
                if (zipStream != null)
                {
                    zipStream.Close();
                    zipStream = null;
                }
            }
            return succeeded;
        }
        /// <summary>
        /// Reloads the local document and makes sure the root carries the default namespace and a
        /// date, filling either one when it is empty or absent. The date comes from
        /// m_newestTimeSeriesDate, which only ParseInfoFile sets. Only IOException is caught and
        /// reported; other exceptions propagate.
        /// </summary>
        private bool VerifyTSDocumentNamespace()
        {
            bool succeeded = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_timeSeriesPath);

                // A nonempty xmlns already on the root is kept as is.
                if (xmlDoc.DocumentElement.HasAttribute("xmlns"))
                {
                    if (xmlDoc.DocumentElement.Attributes["xmlns"].Value == "")
                    {
                        xmlDoc.DocumentElement.Attributes["xmlns"].Value = "http://tempuri.org/TSDocument.xsd";
                    }
                }
                else
                {
                    XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("xmlns");
                    xmlAttribute.Value = "http://tempuri.org/TSDocument.xsd";
                    xmlDoc.DocumentElement.Attributes.Append(xmlAttribute);
                }

                if (xmlDoc.DocumentElement.HasAttribute("m_time_series_file_date"))
                {
                    if (xmlDoc.DocumentElement.Attributes["m_time_series_file_date"].Value == "")
                    {
                        xmlDoc.DocumentElement.Attributes["m_time_series_file_date"].Value = m_newestTimeSeriesDate;
                    }
                }
                else
                {
                    XmlAttribute xmlAttribute1 = xmlDoc.CreateAttribute("m_time_series_file_date");
                    xmlAttribute1.Value = m_newestTimeSeriesDate;
                    xmlDoc.DocumentElement.Attributes.Append(xmlAttribute1);
                }

                xmlDoc.Save(m_timeSeriesPath);

                succeeded = true;
            }
            catch (IOException e)
            {
                m_formMain.Session.AlertHandler(TAlertTypes.ALERT_TYPE_UPDATE_ERROR, new string[] { e.Message });
            }
            return succeeded;
        }
        /// <summary>
        /// Returns the root's date attribute, or an empty string when the root has none.
        /// </summary>
        private string GetTimeSeriesUpdateFileDate(string filePath)
        {
            string tSDateFromXml = string.Empty;

            using (XmlTextReader reader = new XmlTextReader(filePath))
            {
                reader.XmlResolver = null;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(reader);

                if (xmlDoc.DocumentElement.HasAttribute("m_time_series_file_date"))
                {
                    tSDateFromXml = xmlDoc.DocumentElement.Attributes["m_time_series_file_date"].Value;
                }
                reader.Close();
            }
            return tSDateFromXml;
        } 
        #endregion

        #region Event Handlers

        /// <summary>
        /// Each step runs only if the previous one returned true, so the internet tab's labels
        /// refresh only after a successful patch.
        /// </summary>
        private void OnUpdateFromInternetClick(object sender, EventArgs e)
        {
            bool succeeded = GetLatestTimeSeriesFromServer();

            if (succeeded)
            {
                succeeded = VerifyTSDocumentNamespace();
            }

            if (succeeded)
            {
                GetCurrentTimeSeriesInfo(m_label_TimeSeriesFormatValue, m_label_TimeSeriesInUseValue);
            }

        }
        private void OnCancelButtonClick(object sender, EventArgs e)
        {
            Close();
        }
        private void OnTimeSeriesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            (sender as LinkLabel).LinkVisited = true;
            // Opens the index page at the configured address with the system's default handler.
            Process.Start(ConfigurationManager.AppSettings["TimeSeriesUpdateAddress"] + "TimeSeriesIndex.html");
        }
        private void OnTimeSeriesLocationComboBoxClick(object sender, ButtonPressedEventArgs e)
        {
            // The chosen name is copied into the combo box by OnOpenFileDialogOkClick through the
            // FileOk event, not through this call's result.
            m_OpenFileDialog.ShowDialog();
        }
        /// <summary>
        /// Unpacks the file last accepted in the dialog, read from m_OpenFileDialog.FileName rather
        /// than from the combo box text. It then patches the document, refreshes the file tab's
        /// labels and shows the date read back from the local document as the status.
        /// </summary>
        private void OnUpdateFromFileClick(object sender, EventArgs e)
        {
            if (UnzipTimeSeries(m_OpenFileDialog.FileName))
            {
                VerifyTSDocumentNamespace();
                GetCurrentTimeSeriesInfo(m_label_TimeSeriesFormatValueFromFile, m_label_TimeSeriesInUseValueFromFile);
                m_label_UpdateFileStatusValue.Text = GetTimeSeriesUpdateFileDate(m_timeSeriesPath);
            }
        }
        /// <summary>
        /// Mirrors the chosen path into the combo box for display.
        /// </summary>
        private void OnOpenFileDialogOkClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_comboBox_TimeSeriesLocation.Text = ((OpenFileDialog) sender).FileName;
        } 
        #endregion
    }
}
